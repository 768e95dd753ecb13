// Engine stand-in: the Transform hierarchy with world and local position, rotation and scale.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Transform : Component
	{
		Vector3 lokalnaPozicija = Vector3.zero;
		Quaternion lokalnaRotacija = Quaternion.identity;
		Vector3 lokalnaSkala = Vector3.one;
		Transform roditelj;
		internal readonly List<Transform> deca = new List<Transform>();

		internal Transform() { }

		public Vector3 localPosition { get { return lokalnaPozicija; } set { lokalnaPozicija = value; } }

		public Quaternion localRotation { get { return lokalnaRotacija; } set { lokalnaRotacija = value; } }

		public Vector3 localScale { get { return lokalnaSkala; } set { lokalnaSkala = value; } }

		public Vector3 lossyScale
		{
			// Multiplies the scales of the parent chain component by component and leaves rotation
			// out, whereas Unity's lossyScale also reflects rotated parents with non-uniform
			// scale.
			get { return roditelj == null ? lokalnaSkala : Vector3.Scale(roditelj.lossyScale, lokalnaSkala); }
		}

		public Vector3 position
		{
			get { return roditelj == null ? lokalnaPozicija : roditelj.TransformPoint(lokalnaPozicija); }
			set { lokalnaPozicija = roditelj == null ? value : roditelj.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return roditelj == null ? lokalnaRotacija : roditelj.rotation * lokalnaRotacija; }
			set { lokalnaRotacija = roditelj == null ? value : Quaternion.Inverse(roditelj.rotation) * value; }
		}

		public Transform parent
		{
			get { return roditelj; }
			set { SetParent(value, true); }
		}

		public Transform root { get { return roditelj == null ? this : roditelj.root; } }

		public int childCount { get { return deca.Count; } }

		/// <summary>
		/// An index out of range throws the list's ArgumentOutOfRangeException here, where Unity
		/// throws its own UnityException.
		/// </summary>
		public Transform GetChild(int index)
		{
			return deca[index];
		}

		/// <summary>A child by name, or a path of names separated by '/'; inactive children count too.</summary>
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string deo in name.Split('/'))
			{
				Transform nadjen = null;
				foreach (Transform d in t.deca)
				{
					if (d.name == deo && !d.unisten) { nadjen = d; break; }
				}
				if (nadjen == null) return null;
				t = nadjen;
			}
			return t;
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == roditelj) return;
			Vector3 pozicija = position;
			Quaternion rot = rotation;
			Vector3 skala = lossyScale;
			bool bio = go.activeInHierarchy;
			if (roditelj != null) roditelj.deca.Remove(this);
			roditelj = p;
			if (p != null) p.deca.Add(this);
			if (worldPositionStays)
			{
				position = pozicija;
				rotation = rot;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				lokalnaSkala = new Vector3(skala.x / ps.x, skala.y / ps.y, skala.z / ps.z);
			}
			Engine.PromenaAktivnosti(go, bio);
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			return position + rotation * Vector3.Scale(lossyScale, p);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(l.x / s.x, l.y / s.y, l.z / s.z);
		}
	}
}
