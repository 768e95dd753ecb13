// Engine stand-in: UnityEngine.Object with the engine's null semantics for destroyed objects,
// Destroy at the end of the frame, Instantiate and DontDestroyOnLoad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool unisten;
		internal int id;
		internal static int brojac;

		public Object()
		{
			id = ++brojac;
		}

		public virtual string name { get; set; }

		static bool JeNull(Object o)
		{
			return ReferenceEquals(o, null) || o.unisten;
		}

		public static implicit operator bool(Object o)
		{
			return !JeNull(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			if (ReferenceEquals(a, b)) return true;
			if (JeNull(a) && JeNull(b)) return true;
			return false;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return ReferenceEquals(this, o) || (o == null && unisten);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// The short type name is used here, so a cube shows as "Cube (GameObject)", while Unity
		/// shows the full name with its namespace.
		/// </summary>
		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		/// <summary>Marks the object for destruction at the end of the current frame.</summary>
		public static void Destroy(Object obj)
		{
			if (JeNull(obj)) return;
			Engine.ZakaziUnistenje(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			// A child marks its whole root as kept here, while Unity applies DontDestroyOnLoad
			// only to root objects and warns for any other.
			if (go != null) go.transform.root.gameObject.trajan = true;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Engine.Kloniraj(original, null, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Kloniraj(original, position, rotation);
		}

		internal virtual void PosleKopiranja() { }

		internal object PlitkaKopija()
		{
			return MemberwiseClone();
		}
	}
}
