// Engine stand-in: PlayerPrefs kept in memory and in PlayerPrefs.txt under persistentDataPath, so
// the game's state lasts between runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> vrednosti;

		static string Fajl { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		/// <summary>The stored values, read from the file the first time they are needed.</summary>
		static Dictionary<string, object> Vrednosti
		{
			get
			{
				if (vrednosti != null) return vrednosti;
				vrednosti = new Dictionary<string, object>();
				if (!File.Exists(Fajl)) return vrednosti;
				foreach (string red in File.ReadAllLines(Fajl))
				{
					string[] d = red.Split('\t');
					if (d.Length != 3) continue;
					string kljuc = Encoding.UTF8.GetString(Convert.FromBase64String(d[1]));
					string v = Encoding.UTF8.GetString(Convert.FromBase64String(d[2]));
					if (d[0] == "i") vrednosti[kljuc] = int.Parse(v, CultureInfo.InvariantCulture);
					else if (d[0] == "f") vrednosti[kljuc] = float.Parse(v, CultureInfo.InvariantCulture);
					else vrednosti[kljuc] = v;
				}
				return vrednosti;
			}
		}

		internal static void Zaboravi()
		{
			vrednosti = null;
		}

		static T Uzmi<T>(string key, T defaultValue)
		{
			object v;
			return Vrednosti.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static int GetInt(string key) { return Uzmi(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Uzmi(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue) { return Uzmi(key, defaultValue); }
		public static string GetString(string key) { return Uzmi(key, ""); }
		public static string GetString(string key, string defaultValue) { return Uzmi(key, defaultValue); }

		/// <summary>
		/// Set, DeleteKey and DeleteAll change only the table in memory, and nothing in this class
		/// writes the file except Save, while Unity also writes preferences to disk when the
		/// application quits.
		/// </summary>
		public static void SetInt(string key, int value) { Vrednosti[key] = value; }
		public static void SetFloat(string key, float value) { Vrednosti[key] = value; }
		public static void SetString(string key, string value) { Vrednosti[key] = value; }

		public static bool HasKey(string key) { return Vrednosti.ContainsKey(key); }
		public static void DeleteKey(string key) { Vrednosti.Remove(key); }
		public static void DeleteAll() { Vrednosti.Clear(); }

		/// <summary>Writes the values to the file.</summary>
		public static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> p in Vrednosti)
			{
				string tip = p.Value is int ? "i" : p.Value is float ? "f" : "s";
				string v = Convert.ToString(p.Value, CultureInfo.InvariantCulture);
				sb.Append(tip).Append('\t').Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(p.Key)))
					.Append('\t').Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(v))).Append('\n');
			}
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(Fajl, sb.ToString());
		}
	}
}
