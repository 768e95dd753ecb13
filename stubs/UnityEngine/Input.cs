// Engine stand-in: mouse, keys and touches, set by the host for each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None = 0, Escape = 27, I = 105, P = 112 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static Vector3 zadataPozicija;
		internal static bool zadatoDugme;
		internal static readonly HashSet<KeyCode> zadatiTasteri = new HashSet<KeyCode>();
		internal static Touch[] zadatiDodiri = new Touch[0];

		static bool dugme, dugmePre;
		static readonly HashSet<KeyCode> tasteri = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> tasteriPre = new HashSet<KeyCode>();
		static Touch[] dodiri = new Touch[0];

		public static Vector3 mousePosition { get; private set; }

		/// <summary>
		/// Only button 0 is tracked in this stub, so buttons 1 and 2 always give false here, unlike
		/// Unity, which reports all three mouse buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && dugme && !dugmePre; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !dugme && dugmePre; }
		public static bool GetMouseButton(int button) { return button == 0 && dugme; }

		public static bool GetKey(KeyCode key) { return tasteri.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !tasteri.Contains(key) && tasteriPre.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return tasteri.Contains(key) && !tasteriPre.Contains(key); }

		public static int touchCount { get { return dodiri.Length; } }

		public static Touch GetTouch(int index) { return dodiri[index]; }

		/// <summary>Takes what the host set for this frame; a press or release lasts one frame.</summary>
		internal static void NoviFrejm()
		{
			dugmePre = dugme;
			dugme = zadatoDugme;
			mousePosition = zadataPozicija;
			tasteriPre.Clear();
			tasteriPre.UnionWith(tasteri);
			tasteri.Clear();
			tasteri.UnionWith(zadatiTasteri);
			dodiri = zadatiDodiri;
		}

		internal static void Resetuj()
		{
			zadataPozicija = Vector3.zero;
			zadatoDugme = dugme = dugmePre = false;
			zadatiTasteri.Clear();
			tasteri.Clear();
			tasteriPre.Clear();
			zadatiDodiri = dodiri = new Touch[0];
		}
	}
}
