// Engine stand-in: the runtime that runs the scripts as the engine does: lifecycle messages by
// reflection, the frame loop, coroutines, Invoke, trigger enter, Destroy and level loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		sealed class InvokeZapis
		{
			internal MonoBehaviour vlasnik;
			internal string ime;
			internal double vreme;
			internal float ponavljanje;
			internal bool otkazan;
		}

		static readonly List<GameObject> objekti = new List<GameObject>();
		static List<GameObject> gradjeni;
		static readonly List<MonoBehaviour> zaStart = new List<MonoBehaviour>();
		static readonly List<Coroutine> korutine = new List<Coroutine>();
		static readonly List<InvokeZapis> invokes = new List<InvokeZapis>();
		static readonly List<Object> zaUnistenje = new List<Object>();
		static HashSet<(Collider, Collider)> parovi = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo[]> metode = new Dictionary<(Type, string), MethodInfo[]>();
		internal static readonly Dictionary<int, Action> nivoi = new Dictionary<int, Action>();

		internal static int frejm;
		internal static double vreme;
		internal static double realnoVreme;
		internal static float deltaVreme;
		internal static float skalaVremena = 1f;
		internal static int zakazanNivo = -1;
		internal static int ucitanNivo;

		internal static List<GameObject> Svi()
		{
			return objekti;
		}

		internal static void Registruj(GameObject go)
		{
			objekti.Add(go);
			if (gradjeni != null) gradjeni.Add(go);
		}

		internal static void Resetuj()
		{
			foreach (GameObject go in objekti.ToArray())
			{
				if (go.transform.parent == null && !go.unisten) Unisti(go);
			}
			objekti.Clear();
			zaStart.Clear();
			korutine.Clear();
			invokes.Clear();
			zaUnistenje.Clear();
			parovi.Clear();
			nivoi.Clear();
			frejm = 0;
			vreme = 0;
			realnoVreme = 0;
			deltaVreme = 0;
			skalaVremena = 1f;
			zakazanNivo = -1;
			ucitanNivo = 0;
		}

		// ---------- lifecycle ----------

		/// <summary>Runs the action as a scene load: Awake and OnEnable wait until every object it makes is wired.</summary>
		internal static void Izgradi(Action gradnja)
		{
			if (gradjeni != null)
			{
				gradnja();
				return;
			}
			List<GameObject> novi = new List<GameObject>();
			gradjeni = novi;
			try
			{
				gradnja();
			}
			finally
			{
				gradjeni = null;
			}
			foreach (GameObject go in novi)
			{
				foreach (Component c in go.komponente.ToArray())
				{
					if (!c.probudjen && go.activeInHierarchy) Probudi(c);
				}
			}
		}

		internal static void DodataKomponenta(Component c)
		{
			if (gradjeni == null && c.go.activeInHierarchy) Probudi(c);
		}

		static void Probudi(Component c)
		{
			if (c.probudjen) return;
			c.probudjen = true;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			zaStart.Add(mb);
			Pozovi(mb, "Awake", false, null);
			if (mb.enabled && mb.go.activeInHierarchy && !mb.unisten) Pozovi(mb, "OnEnable", false, null);
		}

		internal static void PromenaAktivnosti(GameObject go, bool bio)
		{
			if (gradjeni != null || go.unisten) return;
			bool sad = go.activeInHierarchy;
			if (bio == sad) return;
			if (sad) Aktiviraj(go);
			else Deaktiviraj(go);
		}

		static void Aktiviraj(GameObject go)
		{
			foreach (Component c in go.komponente.ToArray())
			{
				if (!go.activeInHierarchy) return;
				if (!c.probudjen) Probudi(c);
				else if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) Pozovi((MonoBehaviour)c, "OnEnable", false, null);
			}
			foreach (Transform dete in go.transform.deca.ToArray())
			{
				if (dete.gameObject.activeInHierarchy) Aktiviraj(dete.gameObject);
			}
		}

		static void Deaktiviraj(GameObject go)
		{
			foreach (Component c in go.komponente.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || !mb.probudjen) continue;
				ZaustaviKorutine(mb, k => true);
				if (mb.enabled) Pozovi(mb, "OnDisable", false, null);
			}
			foreach (Transform dete in go.transform.deca.ToArray())
			{
				if (dete.gameObject.activeSelf) Deaktiviraj(dete.gameObject);
			}
		}

		internal static void PromenaUkljucenosti(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb != null) Pozovi(mb, b.enabled ? "OnEnable" : "OnDisable", false, null);
		}

		// ---------- messages ----------

		static MethodInfo[] Metode(Type tip, string ime)
		{
			MethodInfo[] m;
			if (metode.TryGetValue((tip, ime), out m)) return m;
			List<MethodInfo> lista = new List<MethodInfo>();
			for (Type t = tip; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (mi.Name == ime && mi.GetParameters().Length <= 1) lista.Add(mi);
				}
			}
			m = lista.ToArray();
			metode[(tip, ime)] = m;
			return m;
		}

		static MethodInfo Izaberi(MethodInfo[] kandidati, bool saArg)
		{
			foreach (MethodInfo mi in kandidati)
			{
				if (mi.GetParameters().Length == (saArg ? 1 : 0)) return mi;
			}
			return kandidati.Length > 0 ? kandidati[0] : null;
		}

		static object[] Argumenti(MethodInfo mi, object arg)
		{
			ParameterInfo[] p = mi.GetParameters();
			if (p.Length == 0) return null;
			Type tip = p[0].ParameterType;
			if (arg == null) return new object[] { tip.IsValueType ? Activator.CreateInstance(tip) : null };
			if (tip.IsInstanceOfType(arg)) return new object[] { arg };
			return new object[] { Convert.ChangeType(arg, tip) };
		}

		/// <summary>Calls the script's method by name; an IEnumerator result starts as a coroutine. False if the script has no such method.</summary>
		internal static bool Pozovi(MonoBehaviour mb, string ime, bool saArg, object arg)
		{
			MethodInfo mi = Izaberi(Metode(mb.GetType(), ime), saArg);
			if (mi == null) return false;
			object rezultat = null;
			try
			{
				rezultat = mi.Invoke(mb, Argumenti(mi, arg));
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + mb.GetType().Name + "." + ime + ")\n" + e.InnerException.StackTrace);
			}
			if (rezultat is IEnumerator) PokreniKorutinu(mb, (IEnumerator)rezultat, null);
			return true;
		}

		internal static void PosaljiPoruku(GameObject go, string ime, bool saArg, object arg, SendMessageOptions opcije)
		{
			if (!go.activeInHierarchy) return;
			bool primljena = false;
			foreach (Component c in go.komponente.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.unisten && Pozovi(mb, ime, saArg, arg)) primljena = true;
			}
			if (!primljena && opcije == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + ime + " has no receiver!");
			}
		}

		/// <summary>Sends a message to every script of every active object, e.g. OnApplicationPause.</summary>
		internal static void PosaljiSvima(string ime, bool saArg, object arg)
		{
			foreach (GameObject go in objekti.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.komponente.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb.probudjen && !mb.unisten) Pozovi(mb, ime, saArg, arg);
				}
			}
		}

		// ---------- coroutines and Invoke ----------

		internal static Coroutine PokreniKorutinu(MonoBehaviour mb, IEnumerator rutina, string ime)
		{
			if (rutina == null) return null;
			if (!mb.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine k = new Coroutine();
			k.vlasnik = mb;
			k.rutina = rutina;
			k.ime = ime;
			korutine.Add(k);
			Korak(k);
			return k;
		}

		internal static Coroutine PokreniKorutinuPoImenu(MonoBehaviour mb, string ime, bool saArg, object arg)
		{
			MethodInfo mi = null;
			foreach (MethodInfo m in Metode(mb.GetType(), ime))
			{
				if (typeof(IEnumerator).IsAssignableFrom(m.ReturnType) && m.GetParameters().Length == (saArg ? 1 : 0)) mi = m;
			}
			if (mi == null)
			{
				Debug.LogError("Coroutine '" + ime + "' couldn't be started!");
				return null;
			}
			return PokreniKorutinu(mb, (IEnumerator)mi.Invoke(mb, Argumenti(mi, arg)), ime);
		}

		static void Korak(Coroutine k)
		{
			bool jos = false;
			try
			{
				jos = k.rutina.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e.GetType().Name + ": " + e.Message + " (coroutine of " + k.vlasnik.GetType().Name + ")\n" + e.StackTrace);
			}
			if (!jos || k.zaustavljena)
			{
				k.gotova = true;
				return;
			}
			object sledece = k.rutina.Current;
			k.frejmCekanja = frejm;
			k.vremeNastavka = -1;
			k.krajFrejma = sledece is WaitForEndOfFrame;
			k.cekaNa = null;
			if (sledece is WaitForSeconds) k.vremeNastavka = (float)(vreme + ((WaitForSeconds)sledece).sekunde);
			else if (sledece is Coroutine) k.cekaNa = (Coroutine)sledece;
			else if (sledece is IEnumerator) k.cekaNa = PokreniKorutinu(k.vlasnik, (IEnumerator)sledece, null);
		}

		internal static void ZaustaviKorutine(MonoBehaviour mb, Predicate<Coroutine> uslov)
		{
			foreach (Coroutine k in korutine)
			{
				if (k.vlasnik == mb && !k.gotova && uslov(k)) k.zaustavljena = true;
			}
		}

		static void ObradiKorutine(bool krajFrejma)
		{
			foreach (Coroutine k in korutine.ToArray())
			{
				if (k.gotova || k.zaustavljena || k.krajFrejma != krajFrejma) continue;
				bool spremna;
				if (krajFrejma) spremna = true;
				else if (k.cekaNa != null) spremna = k.cekaNa.gotova || k.cekaNa.zaustavljena;
				else if (k.vremeNastavka >= 0) spremna = k.frejmCekanja < frejm && vreme >= k.vremeNastavka;
				else spremna = k.frejmCekanja < frejm;
				if (spremna) Korak(k);
			}
			korutine.RemoveAll(k => k.gotova || k.zaustavljena);
		}

		internal static void DodajInvoke(MonoBehaviour mb, string ime, float posle, float ponavljanje)
		{
			InvokeZapis z = new InvokeZapis();
			z.vlasnik = mb;
			z.ime = ime;
			z.vreme = vreme + posle;
			z.ponavljanje = ponavljanje;
			invokes.Add(z);
		}

		internal static void OtkaziInvoke(MonoBehaviour mb, string ime)
		{
			foreach (InvokeZapis z in invokes)
			{
				if (z.vlasnik == mb && (ime == null || z.ime == ime)) z.otkazan = true;
			}
		}

		static void ObradiInvoke()
		{
			foreach (InvokeZapis z in invokes.ToArray())
			{
				if (z.otkazan || z.vlasnik.unisten || z.vreme > vreme) continue;
				if (z.ponavljanje > 0) z.vreme += z.ponavljanje;
				else z.otkazan = true;
				if (!Pozovi(z.vlasnik, z.ime, false, null))
				{
					Debug.LogError("Trying to Invoke method: " + z.vlasnik.GetType().Name + "." + z.ime + " couldn't be called.");
				}
			}
			invokes.RemoveAll(z => z.otkazan || z.vlasnik.unisten);
		}

		// ---------- physics ----------

		internal static List<Collider> Kolajderi()
		{
			List<Collider> lista = new List<Collider>();
			foreach (GameObject go in objekti)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.komponente)
				{
					Collider k = c as Collider;
					if (k != null && k.enabled && !k.unisten) lista.Add(k);
				}
			}
			return lista;
		}

		/// <summary>
		/// Only OnTriggerEnter is ever sent in this stub. Unity also sends OnTriggerStay and
		/// OnTriggerExit.
		/// </summary>
		static void ObradiTrigere()
		{
			List<Collider> svi = Kolajderi();
			HashSet<(Collider, Collider)> novi = new HashSet<(Collider, Collider)>();
			foreach (Collider t in svi)
			{
				if (!t.isTrigger) continue;
				foreach (Collider d in svi)
				{
					// Any overlapping pair with at least one trigger fires here, while Unity sends
					// trigger events only when one of the two colliders also has a Rigidbody.
					if (d == t || d.go == t.go || (d.isTrigger && d.id < t.id)) continue;
					(Collider, Collider) par = t.id < d.id ? (t, d) : (d, t);
					if (!t.Preklapa(d) || novi.Contains(par)) continue;
					novi.Add(par);
					if (parovi.Contains(par)) continue;
					PosaljiTriger(t.go, d);
					PosaljiTriger(d.go, t);
				}
			}
			parovi = novi;
		}

		static void PosaljiTriger(GameObject go, Collider drugi)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.komponente.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.probudjen && !mb.unisten) Pozovi(mb, "OnTriggerEnter", true, drugi);
			}
		}

		// ---------- destroy, clone, levels ----------

		internal static void ZakaziUnistenje(Object o)
		{
			if (!zaUnistenje.Contains(o)) zaUnistenje.Add(o);
		}

		static void Unisti(Object o)
		{
			if (o.unisten) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				if (go.activeInHierarchy) Deaktiviraj(go);
				UnistiStablo(go);
				if (go.transform.parent != null) go.transform.parent.deca.Remove(go.transform);
				return;
			}
			Component c = (Component)o;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && mb.probudjen && mb.enabled && mb.go.activeInHierarchy) Pozovi(mb, "OnDisable", false, null);
			UnistiKomponentu(c);
			c.go.komponente.Remove(c);
		}

		static void UnistiStablo(GameObject go)
		{
			foreach (Transform dete in go.transform.deca.ToArray()) UnistiStablo(dete.gameObject);
			foreach (Component c in go.komponente.ToArray()) UnistiKomponentu(c);
			go.unisten = true;
			objekti.Remove(go);
		}

		static void UnistiKomponentu(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (mb.probudjen) Pozovi(mb, "OnDestroy", false, null);
				ZaustaviKorutine(mb, k => true);
				OtkaziInvoke(mb, null);
			}
			c.unisten = true;
		}

		static void ObradiUnistenja()
		{
			while (zaUnistenje.Count > 0)
			{
				Object[] lista = zaUnistenje.ToArray();
				zaUnistenje.Clear();
				foreach (Object o in lista) Unisti(o);
			}
		}

		/// <summary>Copies the object with its children and components; references inside the copy point into the copy.</summary>
		internal static Object Kloniraj(Object original, Vector3? pozicija, Quaternion? rotacija)
		{
			GameObject g = (GameObject)original;
			Dictionary<Object, Object> mapa = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject kopija = null;
			Izgradi(() =>
			{
				kopija = KopirajStablo(g, mapa);
				kopija.name = g.name + "(Clone)";
				if (pozicija.HasValue) kopija.transform.position = pozicija.Value;
				if (rotacija.HasValue) kopija.transform.rotation = rotacija.Value;
				foreach (Object o in mapa.Values)
				{
					if (o is MonoBehaviour) Premapiraj(o, mapa);
				}
			});
			return kopija;
		}

		static GameObject KopirajStablo(GameObject g, Dictionary<Object, Object> mapa)
		{
			GameObject n = new GameObject(g.name);
			mapa[g] = n;
			mapa[g.transform] = n.transform;
			if (!g.activeSelf) n.SetActive(false);
			n.transform.localPosition = g.transform.localPosition;
			n.transform.localRotation = g.transform.localRotation;
			n.transform.localScale = g.transform.localScale;
			foreach (Component c in g.komponente)
			{
				if (c is Transform || c.unisten) continue;
				Component k = (Component)c.PlitkaKopija();
				k.go = n;
				k.probudjen = false;
				k.id = ++Object.brojac;
				if (k is MonoBehaviour) ((MonoBehaviour)k).zapocet = false;
				k.PosleKopiranja();
				n.komponente.Add(k);
				mapa[c] = k;
			}
			foreach (Transform dete in g.transform.deca)
			{
				if (!dete.unisten) KopirajStablo(dete.gameObject, mapa).transform.SetParent(n.transform, false);
			}
			return n;
		}

		static void Premapiraj(Object o, Dictionary<Object, Object> mapa)
		{
			for (Type t = o.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(o);
					Object ref1 = v as Object;
					Object nov;
					if (ref1 != null && mapa.TryGetValue(ref1, out nov)) f.SetValue(o, nov);
					// Only fields holding an Object, or an array of them, are pointed into the
					// copy. A List of references keeps pointing at the original, whereas Unity's
					// Instantiate remaps serialized lists too.
					Array niz = v as Array;
					if (niz == null) continue;
					niz = (Array)niz.Clone();
					for (int i = 0; i < niz.Length; i++)
					{
						Object e = niz.GetValue(i) as Object;
						if (e != null && mapa.TryGetValue(e, out nov)) niz.SetValue(nov, i);
					}
					f.SetValue(o, niz);
				}
			}
		}

		/// <summary>Drops every object not kept with DontDestroyOnLoad, builds the level, then sends OnLevelWasLoaded.</summary>
		internal static void UcitajNivo(int nivo)
		{
			zakazanNivo = -1;
			foreach (GameObject go in objekti.ToArray())
			{
				if (go.transform.parent == null && !go.trajan && !go.unisten) Unisti(go);
			}
			ucitanNivo = nivo;
			Action gradnja;
			if (nivoi.TryGetValue(nivo, out gradnja)) Izgradi(gradnja);
			else Debug.LogWarning("Level " + nivo + " has no scene in this build.");
			PosaljiSvima("OnLevelWasLoaded", true, nivo);
		}

		// ---------- the frame ----------

		internal static void Frejm(float dt)
		{
			frejm++;
			realnoVreme += dt;
			// deltaTime is not capped in this stub. Unity limits it with Time.maximumDeltaTime, a
			// third of a second by default.
			deltaVreme = dt * skalaVremena;
			vreme += deltaVreme;
			Input.NoviFrejm();
			Microphone.NoviFrejm(dt);

			foreach (MonoBehaviour mb in zaStart.ToArray())
			{
				if (mb.unisten) { zaStart.Remove(mb); continue; }
				if (!mb.enabled || !mb.go.activeInHierarchy) continue;
				zaStart.Remove(mb);
				mb.zapocet = true;
				Pozovi(mb, "Start", false, null);
			}

			ObradiTrigere();

			// Update goes to the scripts running when the phase begins; one turned on by another's Update starts next frame.
			List<MonoBehaviour> zaUpdate = new List<MonoBehaviour>();
			foreach (GameObject go in objekti)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.komponente)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb.zapocet && mb.enabled && !mb.unisten) zaUpdate.Add(mb);
				}
			}
			foreach (MonoBehaviour mb in zaUpdate)
			{
				if (mb.enabled && !mb.unisten && mb.go.activeInHierarchy) Pozovi(mb, "Update", false, null);
			}

			// No FixedUpdate, LateUpdate or OnGUI is ever called in this stub, unlike Unity.
			ObradiInvoke();
			ObradiKorutine(false);
			ObradiUnistenja();
			ObradiKorutine(true);
			ObradiUnistenja();
			if (zakazanNivo >= 0) UcitajNivo(zakazanNivo);
		}
	}
}
