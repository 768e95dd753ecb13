// Engine stand-in: box and capsule colliders as world-space boxes (rotation ignored) and raycasts
// that return the nearest enabled collider of an active object.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }

		internal virtual Vector3 PolaVelicine() { return Vector3.zero; }
		internal virtual Vector3 Centar() { return transform.position; }

		internal void Granice(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale;
			Vector3 h = Vector3.Scale(PolaVelicine(), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
			Vector3 c = Centar();
			min = c - h;
			max = c + h;
		}

		internal bool Preklapa(Collider d)
		{
			Vector3 amin, amax, bmin, bmax;
			Granice(out amin, out amax);
			d.Granice(out bmin, out bmax);
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
		}

		/// <summary>Distance along the ray to the box, or -1 when missed or when the ray starts inside.</summary>
		internal float Presek(Ray r)
		{
			Vector3 min, max;
			Granice(out min, out max);
			float[] o = { r.origin.x, r.origin.y, r.origin.z };
			float[] d = { r.direction.x, r.direction.y, r.direction.z };
			float[] lo = { min.x, min.y, min.z };
			float[] hi = { max.x, max.y, max.z };
			float ulaz = float.NegativeInfinity, izlaz = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return -1f;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				ulaz = Math.Max(ulaz, Math.Min(t1, t2));
				izlaz = Math.Min(izlaz, Math.Max(t1, t2));
			}
			if (ulaz > izlaz || ulaz < 0f) return -1f;
			return ulaz;
		}
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public Vector3 size { get; set; } = Vector3.one;

		internal override Vector3 PolaVelicine() { return size * 0.5f; }
		internal override Vector3 Centar() { return transform.TransformPoint(center); }
	}

	public sealed class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		/// <summary>The capsule's axis: 0 x, 1 y, 2 z.</summary>
		public int direction { get; set; } = 1;

		/// <summary>
		/// The capsule is treated as its bounding box, so rays and overlaps near its rounded ends
		/// count as hits that a real Unity capsule would miss.
		/// </summary>
		internal override Vector3 PolaVelicine()
		{
			float duz = Math.Max(height * 0.5f, radius);
			return new Vector3(direction == 0 ? duz : radius, direction == 1 ? duz : radius, direction == 2 ? duz : radius);
		}

		internal override Vector3 Centar() { return transform.TransformPoint(center); }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float najbliza = maxDistance;
			bool pogodak = false;
			foreach (Collider c in Engine.Kolajderi())
			{
				float t = c.Presek(ray);
				if (t < 0f || t > najbliza) continue;
				najbliza = t;
				pogodak = true;
				hitInfo.collider = c;
				hitInfo.distance = t;
				hitInfo.point = ray.origin + ray.direction * t;
			}
			return pogodak;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, float.PositiveInfinity);
		}
	}
}
