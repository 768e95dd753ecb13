// Engine stand-in: an orthographic, axis-aligned camera looking along +z.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public float nearClipPlane { get; set; } = 0.3f;

		float PolaSirine { get { return orthographicSize * Screen.width / Screen.height; } }

		/// <summary>The ray through a screen pixel; the point's z is ignored and the ray starts at the near plane.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			return new Ray(p, Vector3.forward);
		}

		/// <summary>The world point of a screen pixel; z is the distance in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			float x = c.x + (position.x / Screen.width - 0.5f) * 2f * PolaSirine;
			float y = c.y + (position.y / Screen.height - 0.5f) * 2f * orthographicSize;
			return new Vector3(x, y, c.z + position.z);
		}

		internal Vector3 TackaNaEkranu(Vector3 svet)
		{
			Vector3 c = transform.position;
			float x = ((svet.x - c.x) / (2f * PolaSirine) + 0.5f) * Screen.width;
			float y = ((svet.y - c.y) / (2f * orthographicSize) + 0.5f) * Screen.height;
			return new Vector3(x, y, svet.z - c.z);
		}
	}
}
