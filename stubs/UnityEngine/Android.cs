// Engine stand-in of the Android side: the activity records every call and calls nothing back, so
// billing answers unpaid and ads never fill; getLaunchIntentForPackage answers from the packages
// the host says are installed. Social is the sign-in service stand-in: nobody is signed in.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		internal static readonly List<string> pozivi = new List<string>();
		internal static readonly HashSet<string> instalirani = new HashSet<string>();

		public AndroidJavaObject(string className, params object[] args) { }

		public void Call(string methodName, params object[] args)
		{
			Zapisi(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Zapisi(methodName, args);
			object odgovor = null;
			if (methodName == "getPackageManager") odgovor = new AndroidJavaObject("android.content.pm.PackageManager");
			else if (methodName == "getLaunchIntentForPackage" && instalirani.Contains(Convert.ToString(args[0]))) odgovor = new AndroidJavaObject("android.content.Intent");
			return odgovor is T ? (T)odgovor : default(T);
		}

		public T GetStatic<T>(string fieldName)
		{
			object odgovor = fieldName == "currentActivity" ? new AndroidJavaObject("android.app.Activity") : null;
			return odgovor is T ? (T)odgovor : default(T);
		}

		void Zapisi(string metoda, object[] args)
		{
			pozivi.Add(metoda + "(" + string.Join(", ", Array.ConvertAll(args, a => Convert.ToString(a))) + ")");
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public static class Social
	{
		internal static readonly List<string> skorovi = new List<string>();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			skorovi.Add(board + ": " + score);
			callback(false);
		}
	}
}
