// Engine stand-in, host side: what the engine's player does around the scripts, for the example and
// the tests: build objects as a scene load does, register what builds each level, step frames with
// a fixed delta time, set the input of a frame, pause and resume, feed the microphone, and read
// what the Android side, the browser and the leaderboards were asked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public static class Domacin
	{
		/// <summary>The folder of Application.persistentDataPath; PlayerPrefs are read again from it.</summary>
		public static string PersistentDataPath
		{
			get { return Application.putanja; }
			set
			{
				Application.putanja = value;
				Directory.CreateDirectory(value);
				PlayerPrefs.Zaboravi();
			}
		}

		public static void Seme(int seme)
		{
			Random.izvor = new System.Random(seme);
		}

		public static bool ImaInternet
		{
			get { return Application.imaMrezu; }
			set { Application.imaMrezu = value; }
		}

		public static bool IspisujLog
		{
			get { return Debug.ispisuj; }
			set { Debug.ispisuj = value; }
		}

		public static HashSet<string> InstaliraniPaketi { get { return AndroidJavaObject.instalirani; } }
		public static List<string> AndroidPozivi { get { return AndroidJavaObject.pozivi; } }
		public static List<string> OtvoreniLinkovi { get { return Application.otvoreniLinkovi; } }
		public static List<string> PrijavljeniSkorovi { get { return Social.skorovi; } }
		public static List<string> Greske { get { return Debug.greske; } }

		/// <summary>What builds level N when the game or the host loads it.</summary>
		public static void RegistrujNivo(int nivo, Action gradnja)
		{
			Engine.nivoi[nivo] = gradnja;
		}

		/// <summary>Builds objects as a scene load does: Awake and OnEnable run once all of them are made and wired.</summary>
		public static void Izgradi(Action gradnja)
		{
			Engine.Izgradi(gradnja);
		}

		/// <summary>Loads level N now, between frames.</summary>
		public static void UcitajNivo(int nivo)
		{
			Engine.UcitajNivo(nivo);
		}

		public static void Korak(float dt)
		{
			Engine.Frejm(dt);
		}

		/// <summary>Steps frames of dt until the given seconds of real time have passed.</summary>
		public static void Cekaj(float sekunde, float dt)
		{
			for (float t = 0f; t < sekunde - 1e-4f; t += dt) Engine.Frejm(dt);
		}

		public static void Mis(Vector3 pozicija, bool pritisnut)
		{
			Input.zadataPozicija = pozicija;
			Input.zadatoDugme = pritisnut;
		}

		public static void Taster(KeyCode taster, bool pritisnut)
		{
			if (pritisnut) Input.zadatiTasteri.Add(taster);
			else Input.zadatiTasteri.Remove(taster);
		}

		public static void Dodiri(params Touch[] dodiri)
		{
			Input.zadatiDodiri = dodiri;
		}

		public static void HraniMikrofon(float[] uzorci, int frekvencija)
		{
			Microphone.Hrani(uzorci, frekvencija);
		}

		/// <summary>The game goes to the background (true) or comes back (false); going away also saves PlayerPrefs.</summary>
		public static void Pauza(bool pauzirana)
		{
			Engine.PosaljiSvima("OnApplicationPause", true, pauzirana);
			if (pauzirana) PlayerPrefs.Save();
		}

		/// <summary>The player closes the game: PlayerPrefs are saved.</summary>
		public static void Izadji()
		{
			PlayerPrefs.Save();
		}

		/// <summary>Destroys every object and clears time, input, levels and the records, for a new run.</summary>
		public static void Resetuj()
		{
			Engine.Resetuj();
			Input.Resetuj();
			Microphone.Resetuj();
			PlayerPrefs.Zaboravi();
			AudioListener.volume = 1f;
			AndroidJavaObject.pozivi.Clear();
			AndroidJavaObject.instalirani.Clear();
			Application.otvoreniLinkovi.Clear();
			Application.imaMrezu = false;
			Social.skorovi.Clear();
			Debug.greske.Clear();
		}

		public static IEnumerable<GameObject> Objekti { get { return Engine.Svi().ToArray(); } }

		/// <summary>The screen pixel where a camera sees a world point.</summary>
		public static Vector3 TackaNaEkranu(Camera kamera, Vector3 svet)
		{
			return kamera.TackaNaEkranu(svet);
		}

		/// <summary>The centre of the object's enabled collider, or its position when it has none.</summary>
		public static Vector3 Centar(GameObject go)
		{
			Collider k = go.GetComponent<Collider>();
			return k != null ? k.Centar() : go.transform.position;
		}

		public static string Parametri(Animator a)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> p in a.parametri.OrderBy(p => p.Key))
			{
				sb.Append(sb.Length > 0 ? ", " : "").Append(p.Key).Append('=').Append(Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture));
			}
			return sb.ToString();
		}
	}
}
