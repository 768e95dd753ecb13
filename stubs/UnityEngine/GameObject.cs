// Engine stand-in: GameObject with its components, active state, Find among active objects and
// SendMessage by name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public sealed class GameObject : Object
	{
		string ime;
		bool aktivan = true;
		internal bool trajan;
		internal readonly List<Component> komponente = new List<Component>();
		readonly Transform tr;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			ime = name;
			tr = new Transform();
			tr.go = this;
			komponente.Add(tr);
			Engine.Registruj(this);
		}

		public override string name { get { return ime; } set { ime = value; } }

		public Transform transform { get { return tr; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return aktivan; } }

		public bool activeInHierarchy
		{
			get { return aktivan && !unisten && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == aktivan || unisten) return;
			bool bio = activeInHierarchy;
			aktivan = value;
			Engine.PromenaAktivnosti(this, bio);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type tip)
		{
			Component c = (Component)Activator.CreateInstance(tip);
			c.go = this;
			komponente.Add(c);
			Engine.DodataKomponenta(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in komponente)
			{
				if (c is T && !c.unisten) return c as T;
			}
			return null;
		}

		/// <summary>The first active object with this name, in creation order; null if none.</summary>
		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			foreach (GameObject go in Engine.Svi())
			{
				// The whole name is compared as one string, so "Parent/Child" finds only an object
				// named exactly that, whereas Unity's Find reads '/' as a path through the
				// hierarchy.
				if (go.ime == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		public void SendMessage(string methodName)
		{
			Engine.PosaljiPoruku(this, methodName, false, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			Engine.PosaljiPoruku(this, methodName, true, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Engine.PosaljiPoruku(this, methodName, false, null, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Engine.PosaljiPoruku(this, methodName, true, value, options);
		}
	}
}
