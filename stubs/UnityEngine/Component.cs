// Engine stand-in: Component, Behaviour and MonoBehaviour with coroutines and Invoke on scaled time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;
		internal bool probudjen;

		public GameObject gameObject { get { return go; } }

		public Transform transform { get { return go.transform; } }

		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() where T : class
		{
			return go.GetComponent<T>();
		}

		/// <summary>
		/// Only the overload taking a name exists in this stub. Unity also has overloads taking a
		/// value and SendMessageOptions.
		/// </summary>
		public void SendMessage(string methodName)
		{
			go.SendMessage(methodName);
		}
	}

	public class Behaviour : Component
	{
		bool ukljucen = true;

		public bool enabled
		{
			get { return ukljucen; }
			set
			{
				if (ukljucen == value) return;
				ukljucen = value;
				if (probudjen && go.activeInHierarchy) Engine.PromenaUkljucenosti(this);
			}
		}

		public bool isActiveAndEnabled { get { return ukljucen && go != null && go.activeInHierarchy; } }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour vlasnik;
		internal IEnumerator rutina;
		internal string ime;
		internal bool zaustavljena;
		internal bool gotova;
		internal int frejmCekanja;
		internal float vremeNastavka;
		internal bool krajFrejma;
		internal Coroutine cekaNa;
	}

	public sealed class WaitForSeconds
	{
		internal float sekunde;

		public WaitForSeconds(float seconds)
		{
			sekunde = seconds;
		}
	}

	public sealed class WaitForEndOfFrame { }

	public class MonoBehaviour : Behaviour
	{
		internal bool zapocet;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.PokreniKorutinu(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return Engine.PokreniKorutinuPoImenu(this, methodName, false, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			return Engine.PokreniKorutinuPoImenu(this, methodName, true, value);
		}

		/// <summary>Stops the coroutines started by this name, the one running now included.</summary>
		public void StopCoroutine(string methodName)
		{
			Engine.ZaustaviKorutine(this, k => k.ime == methodName);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.DodajInvoke(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.DodajInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.OtkaziInvoke(this, methodName);
		}

		public void CancelInvoke()
		{
			Engine.OtkaziInvoke(this, null);
		}
	}
}
