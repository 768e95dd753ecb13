// Engine stand-in: Application, Time, Screen, SystemInfo, Debug and Resources.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4 }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Application
	{
		/// <summary>
		/// Defaults to the system temp folder in this stub, not to a folder of the app's own as in
		/// Unity.
		/// </summary>
		internal static string putanja = Path.GetTempPath();
		internal static bool imaMrezu;
		internal static readonly List<string> otvoreniLinkovi = new List<string>();

		public static string persistentDataPath { get { return putanja; } }

		public static int loadedLevel { get { return Engine.ucitanNivo; } }

		/// <summary>Loads the level at the end of this frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.zakazanNivo = index;
		}

		public static NetworkReachability internetReachability
		{
			get { return imaMrezu ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}

		/// <summary>
		/// Nothing is opened here. The URL is only recorded and logged, whereas Unity hands it to
		/// the system to open.
		/// </summary>
		public static void OpenURL(string url)
		{
			otvoreniLinkovi.Add(url);
			Debug.Log("OpenURL " + url);
		}

		/// <summary>The renderer stand-in draws nothing: the screenshot is a blank picture of the screen's size.</summary>
		public static void CaptureScreenshot(string filename)
		{
			string put = Path.IsPathRooted(filename) ? filename : Path.Combine(putanja, filename);
			File.WriteAllBytes(put, new Texture2D(Screen.width, Screen.height).EncodeToPNG());
		}
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.vreme; } }
		public static float deltaTime { get { return Engine.deltaVreme; } }
		public static float realtimeSinceStartup { get { return (float)Engine.realnoVreme; } }
		public static float timeScale { get { return Engine.skalaVremena; } set { Engine.skalaVremena = value; } }
	}

	/// <summary>The host's screen: 720 by 1280 pixels, portrait.</summary>
	public static class Screen
	{
		public static int width { get { return 720; } }
		public static int height { get { return 1280; } }
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return Environment.MachineName.GetHashCode().ToString("x8"); } }
	}

	public static class Debug
	{
		internal static bool ispisuj = true;
		internal static readonly List<string> greske = new List<string>();

		public static void Log(object message)
		{
			if (ispisuj) Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			if (ispisuj) Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			greske.Add(Convert.ToString(message));
			Console.Error.WriteLine("Error: " + message);
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		internal static string Fascikla { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		/// <summary>Loads src/Resources/path.*: a .png as a Texture2D, any other file as a TextAsset; null if missing.</summary>
		public static Object Load(string path)
		{
			string[] nadjeni = Directory.Exists(Path.GetDirectoryName(Path.Combine(Fascikla, path)))
				? Directory.GetFiles(Path.GetDirectoryName(Path.Combine(Fascikla, path)), Path.GetFileName(path) + ".*")
				: new string[0];
			if (nadjeni.Length == 0) return null;
			string fajl = nadjeni[0];
			Object o;
			if (fajl.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
			{
				byte[] b = File.ReadAllBytes(fajl);
				o = new Texture2D(b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19], b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23]);
			}
			else
			{
				TextAsset t = new TextAsset();
				t.text = File.ReadAllText(fajl);
				o = t;
			}
			o.name = Path.GetFileNameWithoutExtension(fajl);
			return o;
		}

		/// <summary>
		/// An empty body in this stub: nothing is freed and no AsyncOperation is returned, unlike
		/// Unity's method, which unloads unreferenced assets.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}
}
