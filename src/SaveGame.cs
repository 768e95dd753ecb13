/*
 * Keeps one persistent component that copies the player's progress out of PlayerPrefs into a
 * serializable PlayerData object and later writes such a copy back. Save and GetPlayerData each
 * build a new PlayerData, let Setuj_Podatke read the tracked keys into its fields, and serialize
 * it with BinaryFormatter, either to a file under the persistent data path or to a byte array.
 * Load and SetPlayerData go the other way: they deserialize through PlayerDataBinder, which admits
 * only the snapshot class, strings, int arrays and primitive types, keep the result in
 * loadovani_podaci, and call Zapamti_U_PP so that Zapamti_U_Player_Prefs writes each field back
 * under its key. The two PlayerData methods mirror each other key by key, so a key renamed or
 * respelled in one must change in the other. Keys whose presence alone matters travel as 1 when
 * present and 2 when absent.
 */
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System;

public class SaveGame : MonoBehaviour
{

	/// <summary>
	/// Assigned in Awake only while it is null. Unity's == reports a destroyed object as null, so
	/// if the kept object is ever destroyed, the next instance to wake takes over.
	/// </summary>
	public static SaveGame control;


	/// <summary>
	/// Save stores the full file path here and logs it. Load also assigns this field, but it opens
	/// the file through its own path expression rather than through this field.
	/// </summary>
	private string putanja;
	// Time since startup already added to the stored running time.
	static float uracunatoVreme;
	/// <summary>
	/// Holds the snapshot most recently restored by Load or SetPlayerData, and Zapamti_U_PP writes
	/// whatever it holds. It starts as a new PlayerData whose arrays are sized from the current
	/// catalogues. Each successful deserialize replaces it as a whole.
	/// </summary>
	PlayerData loadovani_podaci = new PlayerData();

	/// <summary>
	/// Only Save checks this flag; when it is false, Save returns before touching the file. Load,
	/// GetPlayerData and SetPlayerData run regardless of it.
	/// </summary>
	public bool dozvoljeno_saveovanje = true;



	/// <summary>
	/// The first instance marks its game object to survive scene loads and takes the control slot.
	/// Any later instance, for example the copy placed in a scene that is loaded again, destroys
	/// its own game object, so only one save manager stays in play.
	/// </summary>
	void Awake()
	{
		if (control == null)
		{
			DontDestroyOnLoad(gameObject);
			control = this;
		}
		else if (control != this)
		{
			Destroy(gameObject);
		}

	}

	/// <summary>
	/// Restores progress from the save file when one exists: the file is read through the
	/// restricted binder, the result replaces loadovani_podaci, and it is then written into
	/// PlayerPrefs. If the binder rejects a type or the data is damaged, Deserialize throws, so
	/// neither the PlayerPrefs write nor the GooglePlay message below happens. When there is no
	/// file, only the GooglePlay message is sent.
	/// </summary>
	public void Load()
	{
		if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
		{
			putanja = Application.persistentDataPath + "/playerInfo.dat";//PC
			putanja = "/playerInfo.dat";//MOBILE

			BinaryFormatter bf = new BinaryFormatter();
			// The binder limits which types the stream may name. Without it, BinaryFormatter would
			// create any serializable type that the file lists.
			bf.Binder = new PlayerDataBinder();
			using FileStream file = File.Open(Application.persistentDataPath + "/playerInfo.dat", FileMode.Open);

			// Deserialize reads the whole object graph from the start of the stream.
			// BinaryFormatter does not run the constructor or field initializers of PlayerData, so
			// the arrays come back with the lengths they had when the file was written, not the
			// current catalogue lengths.
			loadovani_podaci = (PlayerData)bf.Deserialize(file);

			// The using declaration would dispose the stream at the end of the block anyway.
			// Closing it here releases the file before PlayerPrefs are rewritten.
			file.Close();

			// Reached only after a successful read, so a failed load leaves PlayerPrefs as they
			// were.
			Zapamti_U_PP();


		}

		// Runs whether or not a save file was found. SendMessage calls a method named Restartuj on
		// the components of that object and, with its default options, logs an error if none of
		// them has one.
		if(GameObject.Find("GooglePlay") != null){
			GameObject.Find("GooglePlay").SendMessage("Restartuj");
		}

	}

	/// <summary>
	/// Applies loadovani_podaci to PlayerPrefs, so callers must fill that field first. Applied to
	/// the initial PlayerData, which has never run Setuj_Podatke, it would write zeros for the
	/// plain values and delete most of the presence keys.
	/// </summary>
	public void Zapamti_U_PP()
	{
		loadovani_podaci.Zapamti_U_Player_Prefs();
		Debug.Log("Zapamti_U_PP");
	}

	/// <summary>
	/// Writes a new snapshot of the current PlayerPrefs to the save file, and File.Create replaces
	/// any earlier file. The data comes straight from Setuj_Podatke; loadovani_podaci is not
	/// involved.
	/// </summary>
	public void Save()
	{
		if (dozvoljeno_saveovanje)
		{
			putanja = Application.persistentDataPath + "/playerInfo.dat";


			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Create(putanja);

			PlayerData data = new PlayerData();
			// Building the snapshot also moves the running-time total forward in PlayerPrefs, so
			// each save adds the time that has passed since the previous snapshot.
			data.Setuj_Podatke();

			// BinaryFormatter writes every instance field, public or private, including each int
			// array together with its current length.
			bf.Serialize(file, data);
			file.Close();

			Debug.Log("sacuvao u fajl na putanji " + putanja);
		}
	}

	// Update is called once per frame
	void Update()
	{
		// Input.GetKeyDown is true only on the frame the key goes down, so holding P saves once
		// per press rather than every frame.
		if (Input.GetKeyDown(KeyCode.P))
		{
			Save();
		}

		// Same single-frame rule for I, which runs the full file load and the PlayerPrefs rewrite.
		if (Input.GetKeyDown(KeyCode.I))
		{
			Load();
		}
	}

	/// <summary>
	/// Returns the same bytes that Save would write, for callers that keep the snapshot somewhere
	/// other than the local file; SetPlayerData accepts them back. Taking the snapshot moves the
	/// running-time total forward just as Save does. The dozvoljeno_saveovanje flag is not checked
	/// here.
	/// </summary>
	public byte[] GetPlayerData()
	{
		BinaryFormatter bf = new BinaryFormatter();
		MemoryStream memStream = new MemoryStream();

		PlayerData data = new PlayerData();
		data.Setuj_Podatke();

		bf.Serialize(memStream, data);
		// ToArray copies the whole buffer whatever the current position is, so no Seek is needed
		// after Serialize.
		return memStream.ToArray();
	}

	/// <summary>
	/// The reverse of GetPlayerData: it deserializes a snapshot from bytes through the same
	/// restricted binder and applies it to PlayerPrefs. A null array throws at array.Length. An
	/// empty or malformed array makes Deserialize throw before loadovani_podaci or PlayerPrefs
	/// change.
	/// </summary>
	public void SetPlayerData(byte[] array)
	{

		BinaryFormatter bf = new BinaryFormatter();
		bf.Binder = new PlayerDataBinder();
		MemoryStream memStream = new MemoryStream();
		memStream.Write(array, 0, array.Length);
		// Write leaves the position at the end of the copied bytes. Rewinding to zero lets
		// Deserialize start at the first byte instead of finding the end of the stream at once.
		memStream.Seek(0, SeekOrigin.Begin);
		loadovani_podaci = (PlayerData)bf.Deserialize(memStream);

		Zapamti_U_PP();


	}


	/// <summary>
	/// Type whitelist used by Load and SetPlayerData, so that a snapshot can only create the types
	/// PlayerData needs.
	/// </summary>
	sealed class PlayerDataBinder : SerializationBinder
	{
		/// <summary>
		/// BinaryFormatter calls this for each type named in the stream. The names are joined into
		/// an assembly-qualified name for Type.GetType, which returns null when it cannot resolve
		/// them. A name that does not resolve, and any type outside the allowed set, ends in a
		/// SerializationException that carries the rejected type name and stops the whole
		/// deserialize.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName)
		{
			Type tip = Type.GetType(typeName + ", " + assemblyName);
			// The checks compare resolved Type objects, so a different class with the same simple
			// name in another assembly does not pass. Arrays are not primitive, so bool[] or
			// string[] is rejected; only int[] is listed. The allowed set covers each field type
			// PlayerData declares: string, int, float, bool and int[].
			if (tip != null && (tip == typeof(PlayerData) || tip == typeof(string) || tip == typeof(int[]) || tip.IsPrimitive))
			{
				return tip;
			}
			throw new SerializationException("Nedozvoljen tip u snimku: " + typeName);
		}
	}


	/// <summary>
	/// One snapshot of the player's progress as PlayerPrefs holds it. A new instance sizes each
	/// array from the matching static catalogue in LibraryScreen, DecorDnevnaSoba,
	/// DecorKuhinjaSoba, DecorKupatiloSoba, DecorSpavacaSoba or DressUpSoba at that moment.
	/// Setuj_Podatke fills the fields from PlayerPrefs and Zapamti_U_Player_Prefs writes them back,
	/// so the two must agree on key names and on the meaning of each value.
	/// </summary>
	[Serializable]
	class PlayerData
	{


		/// <summary>
		/// Taken from SystemInfo.deviceUniqueIdentifier each time a snapshot is built.
		/// </summary>
		public string DeviceID;

		/// <summary>
		/// Copied from the Sesija key, which reads as 0 when the key is absent, and written back
		/// unchanged on restore.
		/// </summary>
		int sesija;
		/// <summary>
		/// Running total kept up to date by Setuj_Podatke. On restore the value is written back as
		/// it is, so a restored snapshot replaces the local total rather than adding to it.
		/// </summary>
		public float ukupnoVremeUApplikaciji;

		/// <summary>
		/// These three use the defaults 35, 1 and 1000 when their keys are absent. A player who has
		/// none of these keys is therefore captured with those values, and a later restore stores
		/// them as real keys.
		/// </summary>
		public int br_xp;
		public int lvl_igraca;
		public int brojKoina;




		/// <summary>
		/// Read from the jezik key, with the fallback value "Engleski" when the key is absent.
		/// </summary>
		public string jezik;

		string OstavljenDaSpava;

		/// <summary>
		/// Each of these four booleans is rebuilt in Setuj_Podatke from an int setting, where 1
		/// means true, or from whether a key is present.
		/// </summary>
		bool muzika;
		bool notif;
		bool widget;
		bool PresaoTutorijal;

		/// <summary>
		/// Stored under the VelicinaPande key, with a default of 1.
		/// </summary>
		int velicinaAvatara;

		/// <summary>
		/// Each of these flags records only whether its PlayerPrefs key exists. The value stored
		/// under the key is never read, and a restore writes the marker "aaa" back.
		/// </summary>
		bool lajkovao;
		bool lajkovao_2;

		bool inviteovao;
		bool shareovao;

		bool zapratio;
		bool tvitovao;

		bool zapratio_vk;

		bool subscribovaoYouTube;
		bool subscribeovaoEmail;

		/// <summary>
		/// Selected-item indexes for each slot. They are copied as plain ints with a default of 0
		/// and are not compared against the catalogue lengths.
		/// </summary>
		int BrojIzabranZidDnevna;
		int BrojIzabranPodDnevna;
		int BrojIzabranTepihDnevna;

		int BrojIzabranKonzolaGames;
		int BrojIzabranKonzolaVezbanje;

		int BrojIzabranZidKuhinja;
		int BrojIzabranSto;
		int BrojIzabranFrizider;
		int BrojIzabranProzor;
		int BrojIzabranaKomoda;

		int BrojIzabranZidKupatilo;
		int BrojIzabranPodKupatilo;
		int BrojIzabranTepihKupatilo;
		int BrojIzabranaZavesaKupatilo;
		int BrojIzabranOgledaloKupatilo;
		int BrojIzabranaWCSolja;
		int BrojIzabranaTusKabina;

		int BrojIzabranZidSpavaca;
		int BrojIzabranaPosteljina;
		int BrojIzabranaLampa;
		int BrojIzabranKrevet;
		int BrojIzabranOrmar;
		int BrojIzabranSSP;


		/// <summary>
		/// Dress-up selections. When their keys are absent, five of them default to -1, while the
		/// BrojIzabraneOci and BrojIzabranSkin selections default to 0.
		/// </summary>
		int BrojIzabranaKapa;
		int BrojIzabraneOci;
		int BrojIzabraneNaocare;
		int BrojIzabranKostim;
		int BrojIzabranSkin;
		int BrojIzabranOtfit;
		int BrojIzabranBradeBrkovi;

		/// <summary>
		/// One flag per entry of the matching LibraryScreen list: 1 when the key exists, 2 when it
		/// does not. A new array holds 0, which a restore treats the same as 2. Position i refers
		/// to position i of the list, while the key suffix is the value stored at that position.
		/// </summary>
		int[] nizOtkljucanihBojanki = new int[LibraryScreen.nizIndeksaBojankiKojeSeOtkljucavaju.Length];
		int[] nizOtkljucanihPaleta = new int[LibraryScreen.nizIndeksaPaleteKojeSeOtkljucavaju.Length];
		int[] nizOtkljucanihPaterna = new int[LibraryScreen.nizIndeksaPaterniKojiSeOtkljucavaju.Length];
		int[] nizOtkljucanihStickera = new int[LibraryScreen.nizIndeksaStickeriKojiSeOtkljucavaju.Length];


		/// <summary>
		/// Purchase flags for DecorDnevnaSoba, one per catalogue level, using the same 1/2
		/// encoding. Here the key suffix is the index itself. The pregledao array for each slot is
		/// sized from the same catalogue, and the loops rely on the two having equal length.
		/// </summary>
		int[] kupljeniZidoviDnevna = new int[DecorDnevnaSoba.DnevnaZidoviLeveli.Length];
		int[] kupljeniPodoviDnevna = new int[DecorDnevnaSoba.PodoviLeveli.Length];
		int[] kupljeniTepisiDnevna = new int[DecorDnevnaSoba.TepisiLeveli.Length];

		int[] kupljeneKonzoleGames = new int[DecorDnevnaSoba.KonzoleGamesLeveli.Length];
		int[] kupljeneKonzoleVezbanje = new int[DecorDnevnaSoba.PlatnaLeveli.Length];


		/// <summary>
		/// Flags for the keys that end in New; they have the same lengths and encoding as the
		/// kupljeni arrays above.
		/// </summary>
		int[] pregledaoZidoveDnevna = new int[DecorDnevnaSoba.DnevnaZidoviLeveli.Length];
		int[] pregledaoPodoveDnevna = new int[DecorDnevnaSoba.PodoviLeveli.Length];
		int[] pregledaoTepiheDnevna = new int[DecorDnevnaSoba.TepisiLeveli.Length];
		int[] pregledaoKonzoleGames = new int[DecorDnevnaSoba.KonzoleGamesLeveli.Length];
		int[] pregledaoKonzoleVezbanje = new int[DecorDnevnaSoba.PlatnaLeveli.Length];


		/// <summary>
		/// Colour indexes for each colourable item, copied as plain ints with a default of 0 rather
		/// than as presence flags.
		/// </summary>
		int[] nizIndeksaBojaZaGameKonzole = new int[DecorDnevnaSoba.nizZaBojenjeGameKonzola.Length];





		/// <summary>
		/// The DecorKuhinjaSoba counterparts follow the same layout: kupljeni flags, then pregledao
		/// flags, then colour indexes.
		/// </summary>
		int[] kupljeniZidoviKuhinja = new int[DecorKuhinjaSoba.ZidoviLeveli.Length];
		int[] kupljeniStoloviKuhinja = new int[DecorKuhinjaSoba.StoloviLeveli.Length];
		int[] kupljeniFrizideri = new int[DecorKuhinjaSoba.FrizideriLeveli.Length];
		int[] kupljeniProzori = new int[DecorKuhinjaSoba.ProzoriLeveli.Length];
		int[] kupljeneKomode = new int[DecorKuhinjaSoba.KomodeLeveli.Length];


		int[] pregledaoZidoveKuhinja = new int[DecorKuhinjaSoba.ZidoviLeveli.Length];
		int[] pregledaoStolove = new int[DecorKuhinjaSoba.StoloviLeveli.Length];
		int[] pregledaoFrizidere = new int[DecorKuhinjaSoba.FrizideriLeveli.Length];
		int[] pregledaoProzore = new int[DecorKuhinjaSoba.ProzoriLeveli.Length];
		int[] pregledaoKomode = new int[DecorKuhinjaSoba.KomodeLeveli.Length];


		int[] nizIndeksaBojaZaZidoveKuhinja = new int[DecorKuhinjaSoba.nizZaBojenjePaternaZida.Length];
		int[] nizIndeksaBojaZaFrizidereKuhinja = new int[DecorKuhinjaSoba.nizZaBojenjeFrizidera.Length];



		/// <summary>
		/// DecorKupatiloSoba arrays. The bathroom has seven item slots, more than any other room,
		/// and six colour arrays.
		/// </summary>
		int[] kupljeniZidoviKupatilo = new int[DecorKupatiloSoba.ZidoviLeveli.Length];
		int[] kupljeniPodoviKupatilo = new int[DecorKupatiloSoba.PlociceLeveli.Length];
		int[] kupljeniTepisiKupatilo = new int[DecorKupatiloSoba.TepisiLeveli.Length];
		int[] kupljenaZavesaKupatilo = new int[DecorKupatiloSoba.ZavesaLeveli.Length];
		int[] kupljenaOgledalaKupatilo = new int[DecorKupatiloSoba.OgledalaLeveli.Length];
		int[] kupljeneWcSoljeKupatilo = new int[DecorKupatiloSoba.WcSoljeLeveli.Length];
		int[] kupljeneTusKabineKupatilo = new int[DecorKupatiloSoba.KabineLeveli.Length];


		int[] pregledaoZidoveKupatilo = new int[DecorKupatiloSoba.ZidoviLeveli.Length];
		int[] pregledaoPodoveKupatilo = new int[DecorKupatiloSoba.PlociceLeveli.Length];
		int[] pregledaoTepiheKupatilo = new int[DecorKupatiloSoba.TepisiLeveli.Length];
		int[] pregledaoZaveseKupatilo = new int[DecorKupatiloSoba.ZavesaLeveli.Length];
		int[] pregledaoOgledalaKupatilo = new int[DecorKupatiloSoba.OgledalaLeveli.Length];
		int[] pregledaoWcSoljeKupatilo = new int[DecorKupatiloSoba.WcSoljeLeveli.Length];
		int[] pregledaoTusKabineKupatilo = new int[DecorKupatiloSoba.KabineLeveli.Length];



		int[] nizIndeksaBojaZaZidoveKupatilo = new int[DecorKupatiloSoba.nizZaBojenjePaternaZida.Length];
		int[] nizIndeksaBojaZaPlociceKupatilo = new int[DecorKupatiloSoba.nizZaBojenjePlocica.Length];
		int[] nizIndeksaBojaZaTepihKupatilo = new int[DecorKupatiloSoba.nizZaBojenjeWcTepisi.Length];
		int[] nizIndeksaBojaZaVrataKupatilo = new int[DecorKupatiloSoba.nizZaBojenjeWcVrata.Length];
		int[] nizIndeksaBojaZaOgledalaKupatilo = new int[DecorKupatiloSoba.nizZaBojenjeUmivaonika.Length];
		int[] nizIndeksaBojaZaWcSoljeKupatilo = new int[DecorKupatiloSoba.nizZaBojenjeWcSolja.Length];


		/// <summary>
		/// DecorSpavacaSoba arrays. Here the pregledao arrays are declared before the kupljeni
		/// arrays; BinaryFormatter matches fields by name, so declaration order does not affect the
		/// saved data.
		/// </summary>
		int[] pregledaoZidoveSpavaca = new int[DecorSpavacaSoba.ZidoviLeveli.Length];
		int[] pregledaoPosteljine = new int[DecorSpavacaSoba.PosteljineLeveli.Length];
		int[] pregledaoLampe = new int[DecorSpavacaSoba.LampeLeveli.Length];
		int[] pregledaoKrevete = new int[DecorSpavacaSoba.KrevetiLeveli.Length];
		int[] pregledaoOrmare = new int[DecorSpavacaSoba.OrmariLeveli.Length];
		int[] pregledaoSSP = new int[DecorSpavacaSoba.SSPLeveli.Length];


		int[] kupljeniZidoviSpavaca = new int[DecorSpavacaSoba.ZidoviLeveli.Length];
		int[] kupljenePosteljine = new int[DecorSpavacaSoba.PosteljineLeveli.Length];
		int[] kupljeneLampe = new int[DecorSpavacaSoba.LampeLeveli.Length];
		int[] kupljeniKreveti = new int[DecorSpavacaSoba.KrevetiLeveli.Length];
		int[] kupljeniOrmari = new int[DecorSpavacaSoba.OrmariLeveli.Length];
		int[] kupljeniSSP = new int[DecorSpavacaSoba.SSPLeveli.Length];


		int[] nizIndeksaBojaZaZidoveSpavaca = new int[DecorSpavacaSoba.nizZaBojenjePaternaZida.Length];
		int[] nizIndeksaBojaZaPosteljineSpavaca = new int[DecorSpavacaSoba.nizZaBojenjePosteljina.Length];
		int[] nizIndeksaBojaZaOrmareSpavaca = new int[DecorSpavacaSoba.nizZaBojenjeOrmara.Length];


		/// <summary>
		/// DressUpSoba arrays. On restore, their kupljeni keys are deleted only when a companion
		/// key such as KapeKupljene&lt;i&gt; is absent, which differs from the room arrays.
		/// </summary>
		int[] pregledaoKape = new int[DressUpSoba.KapeLeveli.Length];
		int[] pregledaoOci = new int[DressUpSoba.OciLeveli.Length];
		int[] pregledaoNaocare = new int[DressUpSoba.NaocareLeveli.Length];
		int[] pregledaoKostime = new int[DressUpSoba.OdelaLeveli.Length];
		int[] pregledaoSkinove = new int[DressUpSoba.SkinLeveli.Length];
		int[] pregledaoOutfite = new int[DressUpSoba.OutfitiLeveli.Length];
		int[] pregledaoBradeBrkovi = new int[DressUpSoba.BradeBrkoviLeveli.Length];


		int[] kupljeneKape = new int[DressUpSoba.KapeLeveli.Length];
		int[] kupljeneOci = new int[DressUpSoba.OciLeveli.Length];
		int[] kupljeneNaocare = new int[DressUpSoba.NaocareLeveli.Length];
		int[] kupljeniKostimi = new int[DressUpSoba.OdelaLeveli.Length];
		int[] kupljeniSkinovi = new int[DressUpSoba.SkinLeveli.Length];
		int[] kupljeniOutfiti = new int[DressUpSoba.OutfitiLeveli.Length];
		int[] kupljeneBradeBrkovi = new int[DressUpSoba.BradeBrkoviLeveli.Length];


		/// <summary>
		/// Colour indexes for the DressUpSoba items, using the same copy-as-int rule as the room
		/// colour arrays.
		/// </summary>
		int[] nizIndeksaBojaZaKapeDressUP = new int[DressUpSoba.nizZaBojenjeKapa.Length];
		int[] nizIndeksaBojaZaSkinoveDressUP = new int[DressUpSoba.nizZaBojenjeSkinaModela.Length];
		int[] nizIndeksaBojaZaOtfiteDressUP = new int[DressUpSoba.nizZaBojenjeOutfita.Length];







		/// <summary>
		/// Mini-game scores, copied as plain ints with a default of 0 under the keys read in
		/// Setuj_Podatke.
		/// </summary>
		int ScoreZaSmash;
		int SkorZaFlappy;
		int ScoreZaSpikes;
		int SkorZaSnake;
		int ScoreZaWatchOut;
		int ScoreZaJump;
		int ScoreZaCatchtheFood;
		int ScoreZaChicken;

		/// <summary>
		/// Counters stored under keys that repeat the field names, with a default of 0.
		/// </summary>
		int brojWatchOut;
		int brojJump;
		int brojSpikes;
		int brojSnake;
		int brojCatchFood;


		/// <summary>
		/// Allocated with four entries, but Setuj_Podatke replaces it with whatever
		/// PlayerPrefsX.GetIntArray returns.
		/// </summary>
		int[] kolicinaNamirnicaPotions = new int[4];



		/// <summary>
		/// Read with the defaults 50, 45, 35 and 85 when their keys are absent.
		/// </summary>
		int energijaDnevnaSoba;
		int energijaKuhinjaSoba;
		int energijaKupatiloSoba;
		int energijaSpavacaSoba;


		/// <summary>
		/// The defaults are 90 for trenutnaVrednostCistoce, 100 for trenutnaVrednostZdravlja and 20
		/// for trenutnaVrednostCistoceZuba.
		/// </summary>
		int trenutnaVrednostCistoce;
		int trenutnaVrednostZdravlja;
		int trenutnaVrednostCistoceZuba;



		public int defaultna_vrednost = -987654321;
		/// <summary>
		/// Fills this snapshot from PlayerPrefs. Plain values use GetInt, GetString or GetFloat
		/// with a default for each key. Presence keys become 1 or 2, and colour indexes are copied
		/// with a default of 0. The only direct writes to PlayerPrefs here are the running-time
		/// total and a PlayerPrefs.Save.
		/// </summary>
		public void Setuj_Podatke()
		{

			// This message goes out before the four energy values are read near the end of this
			// method, so anything its handler writes to PlayerPrefs is included in the snapshot.
			if (GameObject.Find("EnergyKontroler") != null)
			{
				GameObject.Find("EnergyKontroler").SendMessage("SacuvajEnergije");
			}




			DeviceID = SystemInfo.deviceUniqueIdentifier;
			// GetInt with no default returns 0 when Sesija is absent.
			sesija = PlayerPrefs.GetInt("Sesija");
			// Adds the time since the previous call (or since app start) to the stored total and
			// writes it back immediately. For example, with 100 stored and 30 seconds since
			// startup, 130 is saved. A second call at 40 seconds saves 140.
			ukupnoVremeUApplikaciji = PlayerPrefs.GetFloat("ukupnoVremeUApplikaciji", 0);
			ukupnoVremeUApplikaciji += Time.realtimeSinceStartup - uracunatoVreme; ;
			uracunatoVreme = Time.realtimeSinceStartup;
			PlayerPrefs.SetFloat("ukupnoVremeUApplikaciji", ukupnoVremeUApplikaciji);
			// Writes PlayerPrefs to disk at once, so the advanced total is kept even if the app
			// stops before the next save.
			PlayerPrefs.Save();

			//Ako nema kljuc u player prefs onda je vrednost defaultna
			br_xp = PlayerPrefs.GetInt("TrenutniPoeni", 35);
			lvl_igraca = PlayerPrefs.GetInt("TrenutniLevel", 1);
			brojKoina = PlayerPrefs.GetInt("brojKoina", 1000);



			jezik = PlayerPrefs.GetString("jezik", "Engleski"); ;

			OstavljenDaSpava = (PlayerPrefs.GetString("OstavljenDaSpava"));

			velicinaAvatara = PlayerPrefs.GetInt("VelicinaPande", 1); ;




			// For each position in the LibraryScreen list, the key is the prefix joined with the
			// value at that position, not with the loop index. For example, if entry 0 held 12, a
			// key named unlocked12 would set nizOtkljucanihBojanki[0] to 1, and its absence would
			// set 2.
			for (int i = 0; i < LibraryScreen.nizIndeksaBojankiKojeSeOtkljucavaju.Length; i++)
			{

				if (PlayerPrefs.HasKey("unlocked" + LibraryScreen.nizIndeksaBojankiKojeSeOtkljucavaju[i].ToString()))
				{
					nizOtkljucanihBojanki[i] = 1;
				}
				else
				{
					nizOtkljucanihBojanki[i] = 2;
				}
			}


			// The same scheme as the loop above, here and in the next two loops, with the
			// PalletBPS, Pattern and Sticker prefixes.
			for (int i = 0; i < LibraryScreen.nizIndeksaPaleteKojeSeOtkljucavaju.Length; i++)
			{

				if (PlayerPrefs.HasKey("PalletBPS" + LibraryScreen.nizIndeksaPaleteKojeSeOtkljucavaju[i].ToString()))
				{
					nizOtkljucanihPaleta[i] = 1;
				}
				else
				{
					nizOtkljucanihPaleta[i] = 2;
				}
			}




			for (int i = 0; i < LibraryScreen.nizIndeksaPaterniKojiSeOtkljucavaju.Length; i++)
			{

				if (PlayerPrefs.HasKey("Pattern" + LibraryScreen.nizIndeksaPaterniKojiSeOtkljucavaju[i].ToString()))
				{
					nizOtkljucanihPaterna[i] = 1;
				}
				else
				{
					nizOtkljucanihPaterna[i] = 2;
				}
			}


			for (int i = 0; i < LibraryScreen.nizIndeksaStickeriKojiSeOtkljucavaju.Length; i++)
			{

				if (PlayerPrefs.HasKey("Sticker" + LibraryScreen.nizIndeksaStickeriKojiSeOtkljucavaju[i].ToString()))
				{
					nizOtkljucanihStickera[i] = 1;
				}
				else
				{
					nizOtkljucanihStickera[i] = 2;
				}
			}





			//za DNEVNU SOBU

			BrojIzabranZidDnevna = PlayerPrefs.GetInt("SelektovanZidDnevna", 0);
			BrojIzabranPodDnevna = PlayerPrefs.GetInt("SelektovanPodDnevna", 0);
			BrojIzabranTepihDnevna = PlayerPrefs.GetInt("SelektovanTepihDnevna", 0);
			BrojIzabranKonzolaGames = PlayerPrefs.GetInt("SelektovanKonzolaGames", 0);
			BrojIzabranKonzolaVezbanje = PlayerPrefs.GetInt("SelektovanKonzolaVezbanje", 0);


			// Each pass sets two flags for catalogue index i: the key with New appended feeds the
			// pregledao array, and the plain key feeds the kupljeni array. Index 3, for example,
			// checks ZidoviDnevnaNew3 and ZidoviDnevna3. The bound is the kupljeni length, so the
			// pregledao array must be at least as long; both are sized from DnevnaZidoviLeveli.
			for (int i = 0; i < kupljeniZidoviDnevna.Length; i++)
			{

				if (PlayerPrefs.HasKey("ZidoviDnevnaNew" + i.ToString()))
				{
					pregledaoZidoveDnevna[i] = 1;
				}
				else
				{
					pregledaoZidoveDnevna[i] = 2;
				}

				if (PlayerPrefs.HasKey("ZidoviDnevna" + i.ToString()))
				{
					kupljeniZidoviDnevna[i] = 1;
				}
				else
				{
					kupljeniZidoviDnevna[i] = 2;
				}
			}


			for (int i = 0; i < kupljeniPodoviDnevna.Length; i++)
			{

				if (PlayerPrefs.HasKey("PodoviDnevnaNew" + i.ToString()))
				{
					pregledaoPodoveDnevna[i] = 1;
				}
				else
				{
					pregledaoPodoveDnevna[i] = 2;
				}

				if (PlayerPrefs.HasKey("PodoviDnevna" + i.ToString()))
				{
					kupljeniPodoviDnevna[i] = 1;
				}
				else
				{
					kupljeniPodoviDnevna[i] = 2;
				}

			}


			for (int i = 0; i < kupljeniTepisiDnevna.Length; i++)
			{

				if (PlayerPrefs.HasKey("TepisiDnevnaNew" + i.ToString()))
				{
					pregledaoTepiheDnevna[i] = 1;
				}
				else
				{
					pregledaoTepiheDnevna[i] = 2;
				}

				if (PlayerPrefs.HasKey("TepisiDnevna" + i.ToString()))
				{
					kupljeniTepisiDnevna[i] = 1;
				}
				else
				{
					kupljeniTepisiDnevna[i] = 2;
				}
			}


			// The New key here is KonzolaGamesNew while the purchase key is KonzoleGames, so the
			// two names differ by more than the suffix. Zapamti_U_Player_Prefs uses the same pair.
			for (int i = 0; i < kupljeneKonzoleGames.Length; i++)
			{

				if (PlayerPrefs.HasKey("KonzolaGamesNew" + i.ToString()))
				{
					pregledaoKonzoleGames[i] = 1;
				}
				else
				{
					pregledaoKonzoleGames[i] = 2;
				}

				if (PlayerPrefs.HasKey("KonzoleGames" + i.ToString()))
				{
					kupljeneKonzoleGames[i] = 1;
				}
				else
				{
					kupljeneKonzoleGames[i] = 2;
				}

			}


			// The same uneven pair here: KonzolaVezbanjeNew for the pregledao flag and
			// KonzoleVezbanje for the kupljeni flag.
			for (int i = 0; i < kupljeneKonzoleVezbanje.Length; i++)
			{

				if (PlayerPrefs.HasKey("KonzolaVezbanjeNew" + i.ToString()))
				{
					pregledaoKonzoleVezbanje[i] = 1;
				}
				else
				{
					pregledaoKonzoleVezbanje[i] = 2;
				}
				if (PlayerPrefs.HasKey("KonzoleVezbanje" + i.ToString()))
				{
					kupljeneKonzoleVezbanje[i] = 1;
				}
				else
				{
					kupljeneKonzoleVezbanje[i] = 2;
				}
			}

			// Colour choices are stored as one int per index. An absent key gives 0, so an item
			// that was never coloured is captured as colour 0.
			for (int i = 0; i < DecorDnevnaSoba.nizZaBojenjeGameKonzola.Length; i++)
			{
				nizIndeksaBojaZaGameKonzole[i] = PlayerPrefs.GetInt("BojaGameKonzolaDnevna" + i.ToString(), 0);
			}






			//za KUHINJA SOBA

			BrojIzabranZidKuhinja = PlayerPrefs.GetInt("SelektovanZidKuhinja", 0);
			BrojIzabranSto = PlayerPrefs.GetInt("SelektovanStoKuhinja", 0);
			BrojIzabranFrizider = PlayerPrefs.GetInt("SelektovanFriziderKuhinja", 0);
			BrojIzabranProzor = PlayerPrefs.GetInt("SelektovanProzorKuhinja", 0);
			BrojIzabranaKomoda = PlayerPrefs.GetInt("SelektovanaKomodaKuhinja", 0);


			// The DecorKuhinjaSoba loops use the same two-flag pattern, with the plain keys
			// ZidoviKuhinja, StoloviKuhinja, FrizideriKuhinja, ProzoriKuhinja and KomodeKuhinja,
			// each with New appended for the pregledao flag.
			for (int i = 0; i < kupljeniZidoviKuhinja.Length; i++)
			{

				if (PlayerPrefs.HasKey("ZidoviKuhinjaNew" + i.ToString()))
				{
					pregledaoZidoveKuhinja[i] = 1;
				}
				else
				{
					pregledaoZidoveKuhinja[i] = 2;
				}

				if (PlayerPrefs.HasKey("ZidoviKuhinja" + i.ToString()))
				{
					kupljeniZidoviKuhinja[i] = 1;
				}
				else
				{
					kupljeniZidoviKuhinja[i] = 2;
				}
			}


			for (int i = 0; i < kupljeniStoloviKuhinja.Length; i++)
			{

				if (PlayerPrefs.HasKey("StoloviKuhinjaNew" + i.ToString()))
				{
					pregledaoStolove[i] = 1;
				}
				else
				{
					pregledaoStolove[i] = 2;
				}

				if (PlayerPrefs.HasKey("StoloviKuhinja" + i.ToString()))
				{
					kupljeniStoloviKuhinja[i] = 1;
				}
				else
				{
					kupljeniStoloviKuhinja[i] = 2;
				}

			}


			for (int i = 0; i < kupljeniFrizideri.Length; i++)
			{

				if (PlayerPrefs.HasKey("FrizideriKuhinjaNew" + i.ToString()))
				{
					pregledaoFrizidere[i] = 1;
				}
				else
				{
					pregledaoFrizidere[i] = 2;
				}

				if (PlayerPrefs.HasKey("FrizideriKuhinja" + i.ToString()))
				{
					kupljeniFrizideri[i] = 1;
				}
				else
				{
					kupljeniFrizideri[i] = 2;
				}

			}


			for (int i = 0; i < kupljeniProzori.Length; i++)
			{

				if (PlayerPrefs.HasKey("ProzoriKuhinjaNew" + i.ToString()))
				{
					pregledaoProzore[i] = 1;
				}
				else
				{
					pregledaoProzore[i] = 2;
				}

				if (PlayerPrefs.HasKey("ProzoriKuhinja" + i.ToString()))
				{
					kupljeniProzori[i] = 1;
				}
				else
				{
					kupljeniProzori[i] = 2;
				}

			}


			for (int i = 0; i < kupljeneKomode.Length; i++)
			{

				if (PlayerPrefs.HasKey("KomodeKuhinjaNew" + i.ToString()))
				{
					pregledaoKomode[i] = 1;
				}
				else
				{
					pregledaoKomode[i] = 2;
				}

				if (PlayerPrefs.HasKey("KomodeKuhinja" + i.ToString()))
				{
					kupljeneKomode[i] = 1;
				}
				else
				{
					kupljeneKomode[i] = 2;
				}

			}



			// Two DecorKuhinjaSoba colour arrays, read from the keys BojaPaternaZidaKuhinja<i> and
			// BojaFrizideraKuhinja<i>.
			for (int i = 0; i < DecorKuhinjaSoba.nizZaBojenjePaternaZida.Length; i++)
			{
				nizIndeksaBojaZaZidoveKuhinja[i] = PlayerPrefs.GetInt("BojaPaternaZidaKuhinja" + i.ToString(), 0);
			}

			for (int i = 0; i < DecorKuhinjaSoba.nizZaBojenjeFrizidera.Length; i++)
			{
				nizIndeksaBojaZaFrizidereKuhinja[i] = PlayerPrefs.GetInt("BojaFrizideraKuhinja" + i.ToString(), 0);
			}





			//za KUPATILO SOBA


			BrojIzabranZidKupatilo = PlayerPrefs.GetInt("SelektovanZidKupatilo", 0);
			BrojIzabranPodKupatilo = PlayerPrefs.GetInt("SelektovanPodKupatilo", 0);
			BrojIzabranTepihKupatilo = PlayerPrefs.GetInt("SelektovanTepihKupatilo", 0);
			BrojIzabranaZavesaKupatilo = PlayerPrefs.GetInt("SelektovanaZavesaKupatilo", 0);
			BrojIzabranOgledaloKupatilo = PlayerPrefs.GetInt("SelektovanOgledaloKupatilo", 0);
			// The keys here do not follow the field names: BrojIzabranaWCSolja reads
			// SelektovanWcSoljaKupatilo and BrojIzabranaTusKabina reads SelektovanKabinaKupatilo.
			BrojIzabranaWCSolja = PlayerPrefs.GetInt("SelektovanWcSoljaKupatilo", 0);
			BrojIzabranaTusKabina = PlayerPrefs.GetInt("SelektovanKabinaKupatilo", 0);


			// The DecorKupatiloSoba item loops follow the same pattern; each index range comes
			// from its kupljeni array.
			for (int i = 0; i < kupljeniZidoviKupatilo.Length; i++)
			{

				if (PlayerPrefs.HasKey("ZidoviKupatiloNew" + i.ToString()))
				{
					pregledaoZidoveKupatilo[i] = 1;
				}
				else
				{
					pregledaoZidoveKupatilo[i] = 2;
				}

				if (PlayerPrefs.HasKey("ZidoviKupatilo" + i.ToString()))
				{
					kupljeniZidoviKupatilo[i] = 1;
				}
				else
				{
					kupljeniZidoviKupatilo[i] = 2;
				}
			}


			for (int i = 0; i < kupljeniPodoviKupatilo.Length; i++)
			{

				if (PlayerPrefs.HasKey("PodoviKupatiloNew" + i.ToString()))
				{
					pregledaoPodoveKupatilo[i] = 1;
				}
				else
				{
					pregledaoPodoveKupatilo[i] = 2;
				}

				if (PlayerPrefs.HasKey("PodoviKupatilo" + i.ToString()))
				{
					kupljeniPodoviKupatilo[i] = 1;
				}
				else
				{
					kupljeniPodoviKupatilo[i] = 2;
				}

			}


			for (int i = 0; i < kupljeniTepisiKupatilo.Length; i++)
			{
				if (PlayerPrefs.HasKey("TepisiKupatiloNew" + i.ToString()))
				{
					pregledaoTepiheKupatilo[i] = 1;
				}
				else
				{
					pregledaoTepiheKupatilo[i] = 2;
				}

				if (PlayerPrefs.HasKey("TepisiKupatilo" + i.ToString()))
				{
					kupljeniTepisiKupatilo[i] = 1;
				}
				else
				{
					kupljeniTepisiKupatilo[i] = 2;
				}
			}


			for (int i = 0; i < kupljenaZavesaKupatilo.Length; i++)
			{
				if (PlayerPrefs.HasKey("ZavesaKupatiloNew" + i.ToString()))
				{
					pregledaoZaveseKupatilo[i] = 1;
				}
				else
				{
					pregledaoZaveseKupatilo[i] = 2;
				}

				if (PlayerPrefs.HasKey("ZavesaKupatilo" + i.ToString()))
				{
					kupljenaZavesaKupatilo[i] = 1;
				}
				else
				{
					kupljenaZavesaKupatilo[i] = 2;
				}
			}


			for (int i = 0; i < kupljenaOgledalaKupatilo.Length; i++)
			{
				if (PlayerPrefs.HasKey("OgledalaKupatiloNew" + i.ToString()))
				{
					pregledaoOgledalaKupatilo[i] = 1;
				}
				else
				{
					pregledaoOgledalaKupatilo[i] = 2;
				}

				// The purchase key is spelled OgledaloKupatilo, while the New key above is
				// OgledalaKupatiloNew. A restore writes the same two spellings, so changing only
				// one side would lose that flag on a round trip.
				if (PlayerPrefs.HasKey("OgledaloKupatilo" + i.ToString()))
				{
					kupljenaOgledalaKupatilo[i] = 1;
				}
				else
				{
					kupljenaOgledalaKupatilo[i] = 2;
				}
			}


			for (int i = 0; i < kupljeneWcSoljeKupatilo.Length; i++)
			{
				if (PlayerPrefs.HasKey("WcSoljeKupatiloNew" + i.ToString()))
				{
					pregledaoWcSoljeKupatilo[i] = 1;
				}
				else
				{
					pregledaoWcSoljeKupatilo[i] = 2;
				}

				if (PlayerPrefs.HasKey("WcSoljeKupatilo" + i.ToString()))
				{
					kupljeneWcSoljeKupatilo[i] = 1;
				}
				else
				{
					kupljeneWcSoljeKupatilo[i] = 2;
				}
			}


			for (int i = 0; i < kupljeneTusKabineKupatilo.Length; i++)
			{
				if (PlayerPrefs.HasKey("KabineKupatiloNew" + i.ToString()))
				{
					pregledaoTusKabineKupatilo[i] = 1;
				}
				else
				{
					pregledaoTusKabineKupatilo[i] = 2;
				}

				if (PlayerPrefs.HasKey("KabineKupatilo" + i.ToString()))
				{
					kupljeneTusKabineKupatilo[i] = 1;
				}
				else
				{
					kupljeneTusKabineKupatilo[i] = 2;
				}
			}




			// Six colour loops. Note that nizIndeksaBojaZaOgledalaKupatilo is read from the
			// BojaUmivaonikKupatilo keys and is sized by nizZaBojenjeUmivaonika.
			for (int i = 0; i < DecorKupatiloSoba.nizZaBojenjePaternaZida.Length; i++)
			{
				nizIndeksaBojaZaZidoveKupatilo[i] = PlayerPrefs.GetInt("BojaZidKupatilo" + i.ToString(), 0);
			}

			for (int i = 0; i < DecorKupatiloSoba.nizZaBojenjePlocica.Length; i++)
			{
				nizIndeksaBojaZaPlociceKupatilo[i] = PlayerPrefs.GetInt("BojaPlociceKupatilo" + i.ToString(), 0);
			}

			for (int i = 0; i < DecorKupatiloSoba.nizZaBojenjeWcTepisi.Length; i++)
			{
				nizIndeksaBojaZaTepihKupatilo[i] = PlayerPrefs.GetInt("BojaTepihKupatilo" + i.ToString(), 0);
			}

			for (int i = 0; i < DecorKupatiloSoba.nizZaBojenjeWcVrata.Length; i++)
			{
				nizIndeksaBojaZaVrataKupatilo[i] = PlayerPrefs.GetInt("BojaVrataKupatilo" + i.ToString(), 0);
			}

			for (int i = 0; i < DecorKupatiloSoba.nizZaBojenjeUmivaonika.Length; i++)
			{
				nizIndeksaBojaZaOgledalaKupatilo[i] = PlayerPrefs.GetInt("BojaUmivaonikKupatilo" + i.ToString(), 0);
			}

			for (int i = 0; i < DecorKupatiloSoba.nizZaBojenjeWcSolja.Length; i++)
			{
				nizIndeksaBojaZaWcSoljeKupatilo[i] = PlayerPrefs.GetInt("BojaWcSoljaKupatilo" + i.ToString(), 0);
			}




			//za SPAVACA SOBA


			BrojIzabranZidSpavaca = PlayerPrefs.GetInt("SelektovanZidSpavaca", 0);
			BrojIzabranaPosteljina = PlayerPrefs.GetInt("SelektovanaPosteljina", 0);
			BrojIzabranaLampa = PlayerPrefs.GetInt("SelektovanaLampa", 0);
			BrojIzabranKrevet = PlayerPrefs.GetInt("SelektovanKrevet", 0);
			BrojIzabranOrmar = PlayerPrefs.GetInt("SelektovanOrmar", 0);
			BrojIzabranSSP = PlayerPrefs.GetInt("SelektovanSSP", 0);


			// The DecorSpavacaSoba loops build each New key from the plain key plus New; index 2,
			// for example, checks ZidoviSpavacaNew2 and ZidoviSpavaca2.
			for (int i = 0; i < kupljeniZidoviSpavaca.Length; i++)
			{

				if (PlayerPrefs.HasKey("ZidoviSpavacaNew" + i.ToString()))
				{
					pregledaoZidoveSpavaca[i] = 1;
				}
				else
				{
					pregledaoZidoveSpavaca[i] = 2;
				}

				if (PlayerPrefs.HasKey("ZidoviSpavaca" + i.ToString()))
				{
					kupljeniZidoviSpavaca[i] = 1;
				}
				else
				{
					kupljeniZidoviSpavaca[i] = 2;
				}

			}


			for (int i = 0; i < kupljenePosteljine.Length; i++)
			{

				if (PlayerPrefs.HasKey("PosteljinaSpavacaNew" + i.ToString()))
				{
					pregledaoPosteljine[i] = 1;
				}
				else
				{
					pregledaoPosteljine[i] = 2;
				}

				if (PlayerPrefs.HasKey("PosteljinaSpavaca" + i.ToString()))
				{
					kupljenePosteljine[i] = 1;
				}
				else
				{
					kupljenePosteljine[i] = 2;
				}

			}


			for (int i = 0; i < kupljeneLampe.Length; i++)
			{

				if (PlayerPrefs.HasKey("LampeSpavacaNew" + i.ToString()))
				{
					pregledaoLampe[i] = 1;
				}
				else
				{
					pregledaoLampe[i] = 2;
				}

				if (PlayerPrefs.HasKey("LampeSpavaca" + i.ToString()))
				{
					kupljeneLampe[i] = 1;
				}
				else
				{
					kupljeneLampe[i] = 2;
				}
			}


			for (int i = 0; i < kupljeniKreveti.Length; i++)
			{

				if (PlayerPrefs.HasKey("KrevetSpavacaNew" + i.ToString()))
				{
					pregledaoKrevete[i] = 1;
				}
				else
				{
					pregledaoKrevete[i] = 2;
				}

				if (PlayerPrefs.HasKey("KrevetSpavaca" + i.ToString()))
				{
					kupljeniKreveti[i] = 1;
				}
				else
				{
					kupljeniKreveti[i] = 2;
				}
			}


			for (int i = 0; i < kupljeniOrmari.Length; i++)
			{

				if (PlayerPrefs.HasKey("OrmarSpavacaNew" + i.ToString()))
				{
					pregledaoOrmare[i] = 1;
				}
				else
				{
					pregledaoOrmare[i] = 2;
				}

				if (PlayerPrefs.HasKey("OrmarSpavaca" + i.ToString()))
				{
					kupljeniOrmari[i] = 1;
				}
				else
				{
					kupljeniOrmari[i] = 2;
				}

			}


			for (int i = 0; i < kupljeniSSP.Length; i++)
			{

				if (PlayerPrefs.HasKey("SSPSpavacaNew" + i.ToString()))
				{
					pregledaoSSP[i] = 1;
				}
				else
				{
					pregledaoSSP[i] = 2;
				}

				if (PlayerPrefs.HasKey("SSPSpavaca" + i.ToString()))
				{
					kupljeniSSP[i] = 1;
				}
				else
				{
					kupljeniSSP[i] = 2;
				}

			}



			// Three colour arrays for DecorSpavacaSoba, read from the keys BojaZidSpavaca<i>,
			// BojaPosteljinaSpavaca<i> and BojaOrmarSpavaca<i>.
			for (int i = 0; i < DecorSpavacaSoba.nizZaBojenjePaternaZida.Length; i++)
			{
				nizIndeksaBojaZaZidoveSpavaca[i] = PlayerPrefs.GetInt("BojaZidSpavaca" + i.ToString(), 0);
			}

			for (int i = 0; i < DecorSpavacaSoba.nizZaBojenjePosteljina.Length; i++)
			{
				nizIndeksaBojaZaPosteljineSpavaca[i] = PlayerPrefs.GetInt("BojaPosteljinaSpavaca" + i.ToString(), 0);
			}

			for (int i = 0; i < DecorSpavacaSoba.nizZaBojenjeOrmara.Length; i++)
			{
				nizIndeksaBojaZaOrmareSpavaca[i] = PlayerPrefs.GetInt("BojaOrmarSpavaca" + i.ToString(), 0);
			}





			//za DRESS UP SOBA


			BrojIzabranaKapa = PlayerPrefs.GetInt("kojeKape", -1);
			BrojIzabraneOci = PlayerPrefs.GetInt("kojeOko", 0);
			// KojeNaocare starts with a capital K, unlike its neighbours, and the restore writes
			// the same spelling.
			BrojIzabraneNaocare = PlayerPrefs.GetInt("KojeNaocare", -1);
			BrojIzabranKostim = PlayerPrefs.GetInt("kojeOdelo", -1);
			BrojIzabranSkin = PlayerPrefs.GetInt("kojiSkin", 0);
			BrojIzabranOtfit = PlayerPrefs.GetInt("kojiOutfit", -1);
			BrojIzabranBradeBrkovi = PlayerPrefs.GetInt("kojeBradeBrkovi", -1);


			// The DressUpSoba flags use KapeNoveNew<i> and KapeNove<i> and similar pairs. The
			// companion Kupljene keys checked on restore are never read here.
			for (int i = 0; i < kupljeneKape.Length; i++)
			{
				if (PlayerPrefs.HasKey("KapeNoveNew" + i.ToString()))
				{
					pregledaoKape[i] = 1;
				}
				else
				{
					pregledaoKape[i] = 2;
				}

				if (PlayerPrefs.HasKey("KapeNove" + i.ToString()))
				{
					kupljeneKape[i] = 1;
				}
				else
				{
					kupljeneKape[i] = 2;
				}
			}

			for (int i = 0; i < kupljeneOci.Length; i++)
			{
				if (PlayerPrefs.HasKey("OciNoveNew" + i.ToString()))
				{
					pregledaoOci[i] = 1;
				}
				else
				{
					pregledaoOci[i] = 2;
				}

				if (PlayerPrefs.HasKey("OciNove" + i.ToString()))
				{
					kupljeneOci[i] = 1;
				}
				else
				{
					kupljeneOci[i] = 2;
				}
			}

			for (int i = 0; i < kupljeneNaocare.Length; i++)
			{
				if (PlayerPrefs.HasKey("NaocareNoveNew" + i.ToString()))
				{
					pregledaoNaocare[i] = 1;
				}
				else
				{
					pregledaoNaocare[i] = 2;
				}

				if (PlayerPrefs.HasKey("NaocareNove" + i.ToString()))
				{
					kupljeneNaocare[i] = 1;
				}
				else
				{
					kupljeneNaocare[i] = 2;
				}
			}


			for (int i = 0; i < kupljeniKostimi.Length; i++)
			{
				if (PlayerPrefs.HasKey("OdelaNoviNew" + i.ToString()))
				{
					pregledaoKostime[i] = 1;
				}
				else
				{
					pregledaoKostime[i] = 2;
				}

				if (PlayerPrefs.HasKey("OdelaNovi" + i.ToString()))
				{
					kupljeniKostimi[i] = 1;
				}
				else
				{
					kupljeniKostimi[i] = 2;
				}
			}

			for (int i = 0; i < kupljeniSkinovi.Length; i++)
			{
				if (PlayerPrefs.HasKey("SkinNoviNew" + i.ToString()))
				{
					pregledaoSkinove[i] = 1;
				}
				else
				{
					pregledaoSkinove[i] = 2;
				}

				if (PlayerPrefs.HasKey("SkinNovi" + i.ToString()))
				{
					kupljeniSkinovi[i] = 1;
				}
				else
				{
					kupljeniSkinovi[i] = 2;
				}
			}

			for (int i = 0; i < kupljeniOutfiti.Length; i++)
			{
				if (PlayerPrefs.HasKey("OutfitiNoveNew" + i.ToString()))
				{
					pregledaoOutfite[i] = 1;
				}
				else
				{
					pregledaoOutfite[i] = 2;
				}

				if (PlayerPrefs.HasKey("OutfitiNove" + i.ToString()))
				{
					kupljeniOutfiti[i] = 1;
				}
				else
				{
					kupljeniOutfiti[i] = 2;
				}
			}

			for (int i = 0; i < kupljeneBradeBrkovi.Length; i++)
			{
				if (PlayerPrefs.HasKey("BradeBrkoviNoveNew" + i.ToString()))
				{
					pregledaoBradeBrkovi[i] = 1;
				}
				else
				{
					pregledaoBradeBrkovi[i] = 2;
				}

				if (PlayerPrefs.HasKey("BradeBrkoviNove" + i.ToString()))
				{
					kupljeneBradeBrkovi[i] = 1;
				}
				else
				{
					kupljeneBradeBrkovi[i] = 2;
				}

			}



			// Three DressUpSoba colour arrays, read from the keys BojaKapeModela<i>,
			// BojaSkinaModela<i> and BojaOutfitaModela<i>.
			for (int i = 0; i < DressUpSoba.nizZaBojenjeKapa.Length; i++)
			{
				nizIndeksaBojaZaKapeDressUP[i] = PlayerPrefs.GetInt("BojaKapeModela" + i.ToString(), 0);
			}

			for (int i = 0; i < DressUpSoba.nizZaBojenjeSkinaModela.Length; i++)
			{
				nizIndeksaBojaZaSkinoveDressUP[i] = PlayerPrefs.GetInt("BojaSkinaModela" + i.ToString(), 0);
			}

			for (int i = 0; i < DressUpSoba.nizZaBojenjeOutfita.Length; i++)
			{
				nizIndeksaBojaZaOtfiteDressUP[i] = PlayerPrefs.GetInt("BojaOutfitaModela" + i.ToString(), 0);
			}




			// Each score comes from its own key. Several key names do not match the field names,
			// for example HighScoreWatch for ScoreZaWatchOut and ScoreMajmuni for
			// ScoreZaCatchtheFood.
			ScoreZaSmash = PlayerPrefs.GetInt("Score", 0);
			SkorZaFlappy = PlayerPrefs.GetInt("HighScoreFlappy", 0);
			ScoreZaSpikes = PlayerPrefs.GetInt("score", 0);
			SkorZaSnake = PlayerPrefs.GetInt("highscoreZmija", 0);
			ScoreZaWatchOut = PlayerPrefs.GetInt("HighScoreWatch", 0);
			ScoreZaJump = PlayerPrefs.GetInt("PoeniBroj", 0);
			ScoreZaCatchtheFood = PlayerPrefs.GetInt("ScoreMajmuni", 0);
			ScoreZaChicken = PlayerPrefs.GetInt("ScoreChicken", 0);


			// Logs the array before it is replaced, so these lines show this instance's current
			// contents, which are zeros for a snapshot built by Save or GetPlayerData.
			for (int i = 0; i < kolicinaNamirnicaPotions.Length; i++)
			{
				Debug.Log("kolicinaNamirnicaPotions" + i.ToString() + " : " + kolicinaNamirnicaPotions[i]);
			}
			// After this line the array holds whatever PlayerPrefsX returns, so its length may
			// differ from the four allocated above.
			kolicinaNamirnicaPotions = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4);





			// An absent MuzikaOn key counts as on, because the default is 1. Any stored value
			// other than 1, including the 2 that the restore writes for off, reads as false.
			if (PlayerPrefs.GetInt("MuzikaOn", 1) == 1)
			{
				muzika = true;
			}
			else
			{
				muzika = false;
			}


			// The same rule applies to WidgetOn here and to NotificationOn below.
			if (PlayerPrefs.GetInt("WidgetOn", 1) == 1)
			{
				widget = true;
			}
			else
			{
				widget = false;
			}


			if (PlayerPrefs.GetInt("NotificationOn", 1) == 1)
			{
				notif = true;
			}
			else
			{
				notif = false;
			}




			// PresaoTutorijal depends only on whether the PrikazaoReward key exists.
			if (PlayerPrefs.HasKey("PrikazaoReward"))
			{
				PresaoTutorijal = true;
			}
			else
			{
				PresaoTutorijal = false;
			}



			// Counters default to 0 and are copied as they are.
			brojWatchOut = PlayerPrefs.GetInt("brojWatchOut", 0);
			brojJump = PlayerPrefs.GetInt("brojJump", 0);
			brojSpikes = PlayerPrefs.GetInt("brojSpikes", 0);
			brojSnake = PlayerPrefs.GetInt("brojSnake", 0);
			brojCatchFood = PlayerPrefs.GetInt("brojCatchFood", 0);



			// The social and subscription flags are presence-only: each one becomes true exactly
			// when its key exists.
			if (PlayerPrefs.HasKey("vk"))
			{
				zapratio_vk = true;
			}
			else
			{
				zapratio_vk = false;
			}


			if (PlayerPrefs.HasKey("youtube"))
			{
				subscribovaoYouTube = true;
			}
			else
			{
				subscribovaoYouTube = false;
			}


			if (PlayerPrefs.HasKey("LikeCompany"))
			{
				lajkovao = true;
			}
			else
			{
				lajkovao = false;
			}


			if (PlayerPrefs.HasKey("LikeGame"))
			{
				lajkovao_2 = true;
			}
			else
			{
				lajkovao_2 = false;
			}


			if (PlayerPrefs.HasKey("GoogleInvite"))
			{
				inviteovao = true;
			}
			else
			{
				inviteovao = false;
			}


			if (PlayerPrefs.HasKey("Share"))
			{
				shareovao = true;
			}
			else
			{
				shareovao = false;
			}


			if (PlayerPrefs.HasKey("FollowOnTwitter"))
			{
				zapratio = true;
			}
			else
			{
				zapratio = false;
			}


			if (PlayerPrefs.HasKey("Tweet"))
			{
				tvitovao = true;
			}
			else
			{
				tvitovao = false;
			}


			if (PlayerPrefs.HasKey("emailSubscribe")) {
				subscribeovaoEmail = true;
			}
			else
			{
				subscribeovaoEmail = false;
			}



			// These defaults matter only when a key is missing, and a later restore then writes
			// them as real values.
			energijaDnevnaSoba = PlayerPrefs.GetInt("EnergijaSobaIgra", 50);
			energijaKuhinjaSoba = PlayerPrefs.GetInt("EnergijaKuhinja", 45);
			energijaKupatiloSoba = PlayerPrefs.GetInt("EnergijaKupatilo", 35);
			energijaSpavacaSoba = PlayerPrefs.GetInt("EnergijaSpavacaSoba", 85);


			trenutnaVrednostCistoce = PlayerPrefs.GetInt("trenutnaVrednostCistoce", 90);
			trenutnaVrednostCistoceZuba = PlayerPrefs.GetInt("trenutnaVrednostCistoceZuba", 20);
			trenutnaVrednostZdravlja = PlayerPrefs.GetInt("trenutnaVrednostZdravlja", 100);



			// Logs the captured string when the snapshot is taken; the restore path logs what
			// PlayerPrefs holds after writing it.
			UnityEngine.Debug.Log("SNIMAJU SE  PODACI ZA SPAVANJE SA VREDNOST " + OstavljenDaSpava);
		}


		/// <summary>
		/// Writes this snapshot into PlayerPrefs key by key, as the reverse of Setuj_Podatke. A
		/// presence flag equal to 1 sets its key to a marker value, and any other value, including
		/// the 0 of an array that was never filled, deletes the key. A few keys that Setuj_Podatke
		/// never reads are also set or removed. This method does not call PlayerPrefs.Save.
		/// </summary>
		public void Zapamti_U_Player_Prefs()
		{

			//ako postoji objekat u sceni
			if (GameObjectsForDeactivating.gameObjectsForDeactivatingInstance != null)
			{
				// Runs before any key changes, and only when the static instance is set.
				GameObjectsForDeactivating.gameObjectsForDeactivatingInstance.GetComponent<GameObjectsForDeactivating>().DeactivateObjects();
			}


			// These five keys are removed on every restore and are not part of the snapshot.
			PlayerPrefs.DeleteKey("BesplatnoDnevna");
			PlayerPrefs.DeleteKey("BesplatnoKuhinja");
			PlayerPrefs.DeleteKey("BesplatnoKupatilo");
			PlayerPrefs.DeleteKey("BesplatnoSpavaca");
			PlayerPrefs.DeleteKey("BesplatnoDressUp");



			// Stores the moment of the restore, not a time taken from the snapshot, as the
			// DateTime.ToBinary value written out as decimal text.
			PlayerPrefs.SetString("StaroVremeIzlaz", System.DateTime.Now.ToBinary().ToString());
			// PrviPut is set on every restore, whatever the snapshot holds.
			PlayerPrefs.SetString("PrviPut", "aaa");
			// Replaces the local running-time total with the snapshot's total.
			PlayerPrefs.SetFloat("ukupnoVremeUApplikaciji", ukupnoVremeUApplikaciji);



			PlayerPrefs.SetInt("TrenutniLevel", lvl_igraca);
			PlayerPrefs.SetInt("TrenutniPoeni", br_xp);

			PlayerPrefs.SetInt("brojKoina", brojKoina);


			PlayerPrefs.SetInt("Sesija", sesija);


			PlayerPrefs.SetString("jezik", jezik);

			PlayerPrefs.SetString("OstavljenDaSpava", OstavljenDaSpava);

			PlayerPrefs.SetInt("VelicinaPande", velicinaAvatara);


			// Reads back the value just written, so the log shows what PlayerPrefs now holds for
			// this key.
			Debug.Log("UCITANI PODACI ZA SPAVANJE SA VREDNOST " + PlayerPrefs.GetString("OstavljenDaSpava"));



			// Bounded by both the current LibraryScreen list and the restored array. An older
			// snapshot with fewer entries leaves the later keys untouched, and extra entries in a
			// longer one are ignored. Setuj_Podatke checks only that the key exists, not the sss
			// value.
			for (int i = 0; i < LibraryScreen.nizIndeksaBojankiKojeSeOtkljucavaju.Length && i < nizOtkljucanihBojanki.Length; i++)
			{
				if (nizOtkljucanihBojanki[i] == 1)
				{
					PlayerPrefs.SetString("unlocked" + LibraryScreen.nizIndeksaBojankiKojeSeOtkljucavaju[i].ToString(), "sss");
				}
				else
				{
					PlayerPrefs.DeleteKey("unlocked" + LibraryScreen.nizIndeksaBojankiKojeSeOtkljucavaju[i].ToString());
				}
			}


			// The same bounded restore, here and in the next two loops, for the PalletBPS, Pattern
			// and Sticker keys.
			for (int i = 0; i < LibraryScreen.nizIndeksaPaleteKojeSeOtkljucavaju.Length && i < nizOtkljucanihPaleta.Length; i++)
			{
				if (nizOtkljucanihPaleta[i] == 1)
				{
					PlayerPrefs.SetString("PalletBPS" + LibraryScreen.nizIndeksaPaleteKojeSeOtkljucavaju[i].ToString(), "sss");
				}
				else
				{
					PlayerPrefs.DeleteKey("PalletBPS" + LibraryScreen.nizIndeksaPaleteKojeSeOtkljucavaju[i].ToString());
				}
			}


			for (int i = 0; i < LibraryScreen.nizIndeksaPaterniKojiSeOtkljucavaju.Length && i < nizOtkljucanihPaterna.Length; i++)
			{
				if (nizOtkljucanihPaterna[i] == 1)
				{
					PlayerPrefs.SetString("Pattern" + LibraryScreen.nizIndeksaPaterniKojiSeOtkljucavaju[i].ToString(), "sss");
				}
				else
				{
					PlayerPrefs.DeleteKey("Pattern" + LibraryScreen.nizIndeksaPaterniKojiSeOtkljucavaju[i].ToString());
				}
			}


			for (int i = 0; i < LibraryScreen.nizIndeksaStickeriKojiSeOtkljucavaju.Length && i < nizOtkljucanihStickera.Length; i++)
			{
				if (nizOtkljucanihStickera[i] == 1)
				{
					PlayerPrefs.SetString("Sticker" + LibraryScreen.nizIndeksaStickeriKojiSeOtkljucavaju[i].ToString(), "sss");
				}
				else
				{
					PlayerPrefs.DeleteKey("Sticker" + LibraryScreen.nizIndeksaStickeriKojiSeOtkljucavaju[i].ToString());
				}
			}





			//za DNEVNU SOBU


			PlayerPrefs.SetInt("SelektovanZidDnevna", BrojIzabranZidDnevna);
			PlayerPrefs.SetInt("SelektovanPodDnevna", BrojIzabranPodDnevna);
			PlayerPrefs.SetInt("SelektovanTepihDnevna", BrojIzabranTepihDnevna);

			PlayerPrefs.SetInt("SelektovanKonzolaGames", BrojIzabranKonzolaGames);
			PlayerPrefs.SetInt("SelektovanKonzolaVezbanje", BrojIzabranKonzolaVezbanje);

			// The room flag restores are bounded only by the restored kupljeni array, so keys are
			// written for as many indices as the snapshot carries, whatever the current catalogue
			// length. The pregledao array from the same snapshot has the same length.
			for (int i = 0; i < kupljeniZidoviDnevna.Length; i++)
			{
				if (pregledaoZidoveDnevna[i] == 1)
				{
					// For example, pregledaoZidoveDnevna[4] equal to 1 sets ZidoviDnevnaNew4, and
					// a value of 2 or 0 deletes it.
					PlayerPrefs.SetString("ZidoviDnevnaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("ZidoviDnevnaNew" + i.ToString());
				}

				if (kupljeniZidoviDnevna[i] == 1)
				{
					PlayerPrefs.SetString("ZidoviDnevna" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("ZidoviDnevna" + i.ToString());
				}
			}

			for (int i = 0; i < kupljeniPodoviDnevna.Length; i++)
			{
				if (pregledaoPodoveDnevna[i] == 1)
				{
					PlayerPrefs.SetString("PodoviDnevnaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("PodoviDnevnaNew" + i.ToString());
				}
				if (kupljeniPodoviDnevna[i] == 1)
				{
					PlayerPrefs.SetString("PodoviDnevna" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("PodoviDnevna" + i.ToString());
				}
			}

			for (int i = 0; i < kupljeniTepisiDnevna.Length; i++)
			{
				if (pregledaoTepiheDnevna[i] == 1)
				{
					PlayerPrefs.SetString("TepisiDnevnaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("TepisiDnevnaNew" + i.ToString());
				}

				if (kupljeniTepisiDnevna[i] == 1)
				{
					PlayerPrefs.SetString("TepisiDnevna" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("TepisiDnevna" + i.ToString());
				}
			}


			for (int i = 0; i < kupljeneKonzoleGames.Length; i++)
			{
				if (pregledaoKonzoleGames[i] == 1)
				{
					PlayerPrefs.SetString("KonzolaGamesNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("KonzolaGamesNew" + i.ToString());
				}

				if (kupljeneKonzoleGames[i] == 1)
				{
					PlayerPrefs.SetString("KonzoleGames" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("KonzoleGames" + i.ToString());
				}
			}


			for (int i = 0; i < kupljeneKonzoleVezbanje.Length; i++)
			{
				if (pregledaoKonzoleVezbanje[i] == 1)
				{
					PlayerPrefs.SetString("KonzolaVezbanjeNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("KonzolaVezbanjeNew" + i.ToString());
				}

				if (kupljeneKonzoleVezbanje[i] == 1)
				{
					PlayerPrefs.SetString("KonzoleVezbanje" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("KonzoleVezbanje" + i.ToString());
				}
			}


			// These colour loops stop at the shorter of the current catalogue and the restored
			// array, so an older save with fewer items restores what it holds.
			for (int i = 0; i < DecorDnevnaSoba.nizZaBojenjeGameKonzola.Length && i < nizIndeksaBojaZaGameKonzole.Length; i++)
			{
				PlayerPrefs.SetInt("BojaGameKonzolaDnevna" + i.ToString(), nizIndeksaBojaZaGameKonzole[i]);
			}








			//za KUHINJA SOBA


			PlayerPrefs.SetInt("SelektovanZidKuhinja", BrojIzabranZidKuhinja);
			PlayerPrefs.SetInt("SelektovanStoKuhinja", BrojIzabranSto);
			PlayerPrefs.SetInt("SelektovanFriziderKuhinja", BrojIzabranFrizider);
			PlayerPrefs.SetInt("SelektovanProzorKuhinja", BrojIzabranProzor);
			PlayerPrefs.SetInt("SelektovanaKomodaKuhinja", BrojIzabranaKomoda);


			// The DecorKuhinjaSoba flags follow the same set-or-delete rule, with the key names
			// read in Setuj_Podatke.
			for (int i = 0; i < kupljeniZidoviKuhinja.Length; i++)
			{
				if (pregledaoZidoveKuhinja[i] == 1)
				{
					PlayerPrefs.SetString("ZidoviKuhinjaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("ZidoviKuhinjaNew" + i.ToString());
				}

				if (kupljeniZidoviKuhinja[i] == 1)
				{
					PlayerPrefs.SetString("ZidoviKuhinja" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("ZidoviKuhinja" + i.ToString());
				}
			}

			for (int i = 0; i < kupljeniStoloviKuhinja.Length; i++)
			{
				if (pregledaoStolove[i] == 1)
				{
					PlayerPrefs.SetString("StoloviKuhinjaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("StoloviKuhinjaNew" + i.ToString());
				}

				if (kupljeniStoloviKuhinja[i] == 1)
				{
					PlayerPrefs.SetString("StoloviKuhinja" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("StoloviKuhinja" + i.ToString());
				}
			}


			for (int i = 0; i < kupljeniFrizideri.Length; i++)
			{
				if (pregledaoFrizidere[i] == 1)
				{
					PlayerPrefs.SetString("FrizideriKuhinjaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("FrizideriKuhinjaNew" + i.ToString());
				}

				if (kupljeniFrizideri[i] == 1)
				{
					PlayerPrefs.SetString("FrizideriKuhinja" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("FrizideriKuhinja" + i.ToString());
				}
			}


			for (int i = 0; i < kupljeniProzori.Length; i++)
			{
				if (pregledaoProzore[i] == 1)
				{
					PlayerPrefs.SetString("ProzoriKuhinjaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("ProzoriKuhinjaNew" + i.ToString());
				}

				if (kupljeniProzori[i] == 1)
				{
					PlayerPrefs.SetString("ProzoriKuhinja" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("ProzoriKuhinja" + i.ToString());
				}
			}

			for (int i = 0; i < kupljeneKomode.Length; i++)
			{
				if (pregledaoKomode[i] == 1)
				{
					PlayerPrefs.SetString("KomodeKuhinjaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("KomodeKuhinjaNew" + i.ToString());
				}

				if (kupljeneKomode[i] == 1)
				{
					PlayerPrefs.SetString("KomodeKuhinja" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("KomodeKuhinja" + i.ToString());
				}
			}



			for (int i = 0; i < DecorKuhinjaSoba.nizZaBojenjePaternaZida.Length && i < nizIndeksaBojaZaZidoveKuhinja.Length; i++)
			{
				PlayerPrefs.SetInt("BojaPaternaZidaKuhinja" + i.ToString(), nizIndeksaBojaZaZidoveKuhinja[i]);
			}

			for (int i = 0; i < DecorKuhinjaSoba.nizZaBojenjeFrizidera.Length && i < nizIndeksaBojaZaFrizidereKuhinja.Length; i++)
			{
				PlayerPrefs.SetInt("BojaFrizideraKuhinja" + i.ToString(), nizIndeksaBojaZaFrizidereKuhinja[i]);
			}



			//za KUPATILO SOBA

			PlayerPrefs.SetInt("SelektovanZidKupatilo", BrojIzabranZidKupatilo);
			PlayerPrefs.SetInt("SelektovanPodKupatilo", BrojIzabranPodKupatilo);
			PlayerPrefs.SetInt("SelektovanTepihKupatilo", BrojIzabranTepihKupatilo);
			PlayerPrefs.SetInt("SelektovanaZavesaKupatilo", BrojIzabranaZavesaKupatilo);
			PlayerPrefs.SetInt("SelektovanOgledaloKupatilo", BrojIzabranOgledaloKupatilo);
			PlayerPrefs.SetInt("SelektovanWcSoljaKupatilo", BrojIzabranaWCSolja);
			PlayerPrefs.SetInt("SelektovanKabinaKupatilo", BrojIzabranaTusKabina);



			// The DecorKupatiloSoba flags follow the same set-or-delete rule.
			for (int i = 0; i < kupljeniZidoviKupatilo.Length; i++)
			{
				if (pregledaoZidoveKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("ZidoviKupatiloNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("ZidoviKupatiloNew" + i.ToString());
				}

				if (kupljeniZidoviKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("ZidoviKupatilo" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("ZidoviKupatilo" + i.ToString());
				}
			}

			for (int i = 0; i < kupljeniPodoviKupatilo.Length; i++)
			{
				if (pregledaoPodoveKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("PodoviKupatiloNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("PodoviKupatiloNew" + i.ToString());
				}

				if (kupljeniPodoviKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("PodoviKupatilo" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("PodoviKupatilo" + i.ToString());
				}
			}


			for (int i = 0; i < kupljeniTepisiKupatilo.Length; i++)
			{
				if (pregledaoTepiheKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("TepisiKupatiloNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("TepisiKupatiloNew" + i.ToString());
				}

				if (kupljeniTepisiKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("TepisiKupatilo" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("TepisiKupatilo" + i.ToString());
				}

			}


			for (int i = 0; i < kupljenaZavesaKupatilo.Length; i++)
			{
				if (pregledaoZaveseKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("ZavesaKupatiloNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("ZavesaKupatiloNew" + i.ToString());
				}

				if (kupljenaZavesaKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("ZavesaKupatilo" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("ZavesaKupatilo" + i.ToString());
				}

			}


			for (int i = 0; i < kupljenaOgledalaKupatilo.Length; i++)
			{
				if (pregledaoOgledalaKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("OgledalaKupatiloNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("OgledalaKupatiloNew" + i.ToString());
				}

				if (kupljenaOgledalaKupatilo[i] == 1)
				{
					// This must keep the OgledaloKupatilo spelling that Setuj_Podatke reads.
					PlayerPrefs.SetString("OgledaloKupatilo" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("OgledaloKupatilo" + i.ToString());
				}

			}


			for (int i = 0; i < kupljeneWcSoljeKupatilo.Length; i++)
			{
				if (pregledaoWcSoljeKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("WcSoljeKupatiloNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("WcSoljeKupatiloNew" + i.ToString());
				}

				if (kupljeneWcSoljeKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("WcSoljeKupatilo" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("WcSoljeKupatilo" + i.ToString());
				}
			}


			for (int i = 0; i < kupljeneTusKabineKupatilo.Length; i++)
			{
				if (pregledaoTusKabineKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("KabineKupatiloNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("KabineKupatiloNew" + i.ToString());
				}

				if (kupljeneTusKabineKupatilo[i] == 1)
				{
					PlayerPrefs.SetString("KabineKupatilo" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("KabineKupatilo" + i.ToString());
				}

			}




			// Each colour index is written even when it is 0, so a restore creates these keys for
			// the whole covered range.
			for (int i = 0; i < DecorKupatiloSoba.nizZaBojenjePaternaZida.Length && i < nizIndeksaBojaZaZidoveKupatilo.Length; i++)
			{
				PlayerPrefs.SetInt("BojaZidKupatilo" + i.ToString(), nizIndeksaBojaZaZidoveKupatilo[i]);
			}

			for (int i = 0; i < DecorKupatiloSoba.nizZaBojenjePlocica.Length && i < nizIndeksaBojaZaPlociceKupatilo.Length; i++)
			{
				PlayerPrefs.SetInt("BojaPlociceKupatilo" + i.ToString(), nizIndeksaBojaZaPlociceKupatilo[i]);
			}

			for (int i = 0; i < DecorKupatiloSoba.nizZaBojenjeWcTepisi.Length && i < nizIndeksaBojaZaTepihKupatilo.Length; i++)
			{
				PlayerPrefs.SetInt("BojaTepihKupatilo" + i.ToString(), nizIndeksaBojaZaTepihKupatilo[i]);
			}

			for (int i = 0; i < DecorKupatiloSoba.nizZaBojenjeWcVrata.Length && i < nizIndeksaBojaZaVrataKupatilo.Length; i++)
			{
				PlayerPrefs.SetInt("BojaVrataKupatilo" + i.ToString(), nizIndeksaBojaZaVrataKupatilo[i]);
			}

			for (int i = 0; i < DecorKupatiloSoba.nizZaBojenjeUmivaonika.Length && i < nizIndeksaBojaZaOgledalaKupatilo.Length; i++)
			{
				PlayerPrefs.SetInt("BojaUmivaonikKupatilo" + i.ToString(), nizIndeksaBojaZaOgledalaKupatilo[i]);
			}

			for (int i = 0; i < DecorKupatiloSoba.nizZaBojenjeWcSolja.Length && i < nizIndeksaBojaZaWcSoljeKupatilo.Length; i++)
			{
				PlayerPrefs.SetInt("BojaWcSoljaKupatilo" + i.ToString(), nizIndeksaBojaZaWcSoljeKupatilo[i]);
			}





			//za SPAVACA SOBA


			PlayerPrefs.SetInt("SelektovanZidSpavaca", BrojIzabranZidSpavaca);
			PlayerPrefs.SetInt("SelektovanaPosteljina", BrojIzabranaPosteljina);
			PlayerPrefs.SetInt("SelektovanaLampa", BrojIzabranaLampa);
			PlayerPrefs.SetInt("SelektovanKrevet", BrojIzabranKrevet);
			PlayerPrefs.SetInt("SelektovanOrmar", BrojIzabranOrmar);
			PlayerPrefs.SetInt("SelektovanSSP", BrojIzabranSSP);


			// The DecorSpavacaSoba flags follow the same set-or-delete rule.
			for (int i = 0; i < kupljeniZidoviSpavaca.Length; i++)
			{
				if (pregledaoZidoveSpavaca[i] == 1)
				{
					PlayerPrefs.SetString("ZidoviSpavacaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("ZidoviSpavacaNew" + i.ToString());
				}

				if (kupljeniZidoviSpavaca[i] == 1)
				{
					PlayerPrefs.SetString("ZidoviSpavaca" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("ZidoviSpavaca" + i.ToString());
				}
			}

			for (int i = 0; i < kupljenePosteljine.Length; i++)
			{

				if (pregledaoPosteljine[i] == 1)
				{
					PlayerPrefs.SetString("PosteljinaSpavacaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("PosteljinaSpavacaNew" + i.ToString());
				}

				if (kupljenePosteljine[i] == 1)
				{
					PlayerPrefs.SetString("PosteljinaSpavaca" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("PosteljinaSpavaca" + i.ToString());
				}
			}

			for (int i = 0; i < kupljeneLampe.Length; i++)
			{
				if (pregledaoLampe[i] == 1)
				{
					PlayerPrefs.SetString("LampeSpavacaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("LampeSpavacaNew" + i.ToString());
				}

				if (kupljeneLampe[i] == 1)
				{
					PlayerPrefs.SetString("LampeSpavaca" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("LampeSpavaca" + i.ToString());
				}
			}

			for (int i = 0; i < kupljeniKreveti.Length; i++)
			{
				if (pregledaoKrevete[i] == 1)
				{
					PlayerPrefs.SetString("KrevetSpavacaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("KrevetSpavacaNew" + i.ToString());
				}

				if (kupljeniKreveti[i] == 1)
				{
					PlayerPrefs.SetString("KrevetSpavaca" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("KrevetSpavaca" + i.ToString());
				}

			}

			for (int i = 0; i < kupljeniOrmari.Length; i++)
			{
				if (pregledaoOrmare[i] == 1)
				{
					PlayerPrefs.SetString("OrmarSpavacaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("OrmarSpavacaNew" + i.ToString());
				}

				if (kupljeniOrmari[i] == 1)
				{
					PlayerPrefs.SetString("OrmarSpavaca" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("OrmarSpavaca" + i.ToString());
				}

			}

			for (int i = 0; i < kupljeniSSP.Length; i++)
			{
				if (pregledaoSSP[i] == 1)
				{
					PlayerPrefs.SetString("SSPSpavacaNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("SSPSpavacaNew" + i.ToString());
				}

				if (kupljeniSSP[i] == 1)
				{
					PlayerPrefs.SetString("SSPSpavaca" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("SSPSpavaca" + i.ToString());
				}
			}



			for (int i = 0; i < DecorSpavacaSoba.nizZaBojenjePaternaZida.Length && i < nizIndeksaBojaZaZidoveSpavaca.Length; i++)
			{
				PlayerPrefs.SetInt("BojaZidSpavaca" + i.ToString(), nizIndeksaBojaZaZidoveSpavaca[i]);
			}

			for (int i = 0; i < DecorSpavacaSoba.nizZaBojenjePosteljina.Length && i < nizIndeksaBojaZaPosteljineSpavaca.Length; i++)
			{
				PlayerPrefs.SetInt("BojaPosteljinaSpavaca" + i.ToString(), nizIndeksaBojaZaPosteljineSpavaca[i]);
			}

			for (int i = 0; i < DecorSpavacaSoba.nizZaBojenjeOrmara.Length && i < nizIndeksaBojaZaOrmareSpavaca.Length; i++)
			{
				PlayerPrefs.SetInt("BojaOrmarSpavaca" + i.ToString(), nizIndeksaBojaZaOrmareSpavaca[i]);
			}






			//za DRESS UP SOBA


			PlayerPrefs.SetInt("kojeKape", BrojIzabranaKapa);
			PlayerPrefs.SetInt("kojeOko", BrojIzabraneOci);
			PlayerPrefs.SetInt("KojeNaocare", BrojIzabraneNaocare);
			PlayerPrefs.SetInt("kojeOdelo", BrojIzabranKostim);
			PlayerPrefs.SetInt("kojiSkin", BrojIzabranSkin);
			PlayerPrefs.SetInt("kojiOutfit", BrojIzabranOtfit);
			PlayerPrefs.SetInt("kojeBradeBrkovi", BrojIzabranBradeBrkovi);


			// The DressUpSoba restores set the kupljeni key when the flag is 1, but delete it only
			// if the companion KapeKupljene<i> key is absent. When that key exists, any existing
			// KapeNove<i> is left as it is. The New key has no such exception.
			for (int i = 0; i < kupljeneKape.Length; i++)
			{
				if (pregledaoKape[i] == 1)
				{
					PlayerPrefs.SetString("KapeNoveNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("KapeNoveNew" + i.ToString());
				}

				if (kupljeneKape[i] == 1)
				{
					PlayerPrefs.SetString("KapeNove" + i.ToString(), "aaa");
				}
				else if (!PlayerPrefs.HasKey("KapeKupljene" + i.ToString()))
				{
					PlayerPrefs.DeleteKey("KapeNove" + i.ToString());
				}

			}


			// The companion key here is OciKupljene<i>, and NaocareKupljene<i> in the next loop.
			for (int i = 0; i < kupljeneOci.Length; i++)
			{
				if (pregledaoOci[i] == 1)
				{
					PlayerPrefs.SetString("OciNoveNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("OciNoveNew" + i.ToString());
				}

				if (kupljeneOci[i] == 1)
				{
					PlayerPrefs.SetString("OciNove" + i.ToString(), "aaa");
				}
				else if (!PlayerPrefs.HasKey("OciKupljene" + i.ToString()))
				{
					PlayerPrefs.DeleteKey("OciNove" + i.ToString());
				}

			}


			for (int i = 0; i < kupljeneNaocare.Length; i++)
			{
				if (pregledaoNaocare[i] == 1)
				{
					PlayerPrefs.SetString("NaocareNoveNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("NaocareNoveNew" + i.ToString());
				}

				if (kupljeneNaocare[i] == 1)
				{
					PlayerPrefs.SetString("NaocareNove" + i.ToString(), "aaa");
				}
				else if (!PlayerPrefs.HasKey("NaocareKupljene" + i.ToString()))
				{
					PlayerPrefs.DeleteKey("NaocareNove" + i.ToString());
				}

			}

			// The companion here is OdeloKupljeno<i>, in singular form, while the purchase key is
			// OdelaNovi<i>.
			for (int i = 0; i < kupljeniKostimi.Length; i++)
			{
				if (pregledaoKostime[i] == 1)
				{
					PlayerPrefs.SetString("OdelaNoviNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("OdelaNoviNew" + i.ToString());
				}

				if (kupljeniKostimi[i] == 1)
				{
					PlayerPrefs.SetString("OdelaNovi" + i.ToString(), "aaa");
				}
				else if (!PlayerPrefs.HasKey("OdeloKupljeno" + i.ToString()))
				{
					PlayerPrefs.DeleteKey("OdelaNovi" + i.ToString());
				}

			}

			// The companion keys are SkinKupljen<i> here, then OutfitiKupljene<i> and
			// BradeBrkoviKupljene<i> in the two loops that follow.
			for (int i = 0; i < kupljeniSkinovi.Length; i++)
			{
				if (pregledaoSkinove[i] == 1)
				{
					PlayerPrefs.SetString("SkinNoviNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("SkinNoviNew" + i.ToString());
				}

				if (kupljeniSkinovi[i] == 1)
				{
					PlayerPrefs.SetString("SkinNovi" + i.ToString(), "aaa");
				}
				else if (!PlayerPrefs.HasKey("SkinKupljen" + i.ToString()))
				{
					PlayerPrefs.DeleteKey("SkinNovi" + i.ToString());
				}

			}

			for (int i = 0; i < kupljeniOutfiti.Length; i++)
			{
				if (pregledaoOutfite[i] == 1)
				{
					PlayerPrefs.SetString("OutfitiNoveNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("OutfitiNoveNew" + i.ToString());
				}

				if (kupljeniOutfiti[i] == 1)
				{
					PlayerPrefs.SetString("OutfitiNove" + i.ToString(), "aaa");
				}
				else if (!PlayerPrefs.HasKey("OutfitiKupljene" + i.ToString()))
				{
					PlayerPrefs.DeleteKey("OutfitiNove" + i.ToString());
				}

			}

			for (int i = 0; i < kupljeneBradeBrkovi.Length; i++)
			{
				if (pregledaoBradeBrkovi[i] == 1)
				{
					PlayerPrefs.SetString("BradeBrkoviNoveNew" + i.ToString(), "aaa");
				}
				else
				{
					PlayerPrefs.DeleteKey("BradeBrkoviNoveNew" + i.ToString());
				}

				if (kupljeneBradeBrkovi[i] == 1)
				{
					PlayerPrefs.SetString("BradeBrkoviNove" + i.ToString(), "aaa");
				}
				else if (!PlayerPrefs.HasKey("BradeBrkoviKupljene" + i.ToString()))
				{
					PlayerPrefs.DeleteKey("BradeBrkoviNove" + i.ToString());
				}

			}


			// DressUpSoba colour restores, bounded by the shorter of the catalogue and the
			// restored array.
			for (int i = 0; i < DressUpSoba.nizZaBojenjeKapa.Length && i < nizIndeksaBojaZaKapeDressUP.Length; i++)
			{
				PlayerPrefs.SetInt("BojaKapeModela" + i.ToString(), nizIndeksaBojaZaKapeDressUP[i]);
			}

			for (int i = 0; i < DressUpSoba.nizZaBojenjeSkinaModela.Length && i < nizIndeksaBojaZaSkinoveDressUP.Length; i++)
			{
				PlayerPrefs.SetInt("BojaSkinaModela" + i.ToString(), nizIndeksaBojaZaSkinoveDressUP[i]);
			}

			for (int i = 0; i < DressUpSoba.nizZaBojenjeOutfita.Length && i < nizIndeksaBojaZaOtfiteDressUP.Length; i++)
			{
				PlayerPrefs.SetInt("BojaOutfitaModela" + i.ToString(), nizIndeksaBojaZaOtfiteDressUP[i]);
			}







			// Scores are written unconditionally, so a restore replaces any higher local score
			// with the snapshot's value.
			PlayerPrefs.SetInt("Score", ScoreZaSmash);
			PlayerPrefs.SetInt("HighScoreFlappy", SkorZaFlappy);
			PlayerPrefs.SetInt("score", ScoreZaSpikes);
			PlayerPrefs.SetInt("highscoreZmija", SkorZaSnake);
			PlayerPrefs.SetInt("HighScoreWatch", ScoreZaWatchOut);
			PlayerPrefs.SetInt("PoeniBroj", ScoreZaJump);
			PlayerPrefs.SetInt("ScoreMajmuni", ScoreZaCatchtheFood);
			PlayerPrefs.SetInt("ScoreChicken", ScoreZaChicken);




			// The same array is stored under two keys, kolicinaNamirnicaDrinks and
			// kolicinaNamirnicaPotions; Setuj_Podatke reads back only the latter.
			PlayerPrefsX.SetIntArray("kolicinaNamirnicaDrinks", kolicinaNamirnicaPotions);

			for (int i = 0; i < kolicinaNamirnicaPotions.Length; i++)
			{
				Debug.Log("kolicinaNamirnicaPotions" + i.ToString() + " : " + kolicinaNamirnicaPotions[i]);
			}

			PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions", kolicinaNamirnicaPotions);


			// The value 2 means off, and Setuj_Podatke reads it as false because only 1 counts as
			// on.
			if (muzika)
			{
				PlayerPrefs.SetInt("MuzikaOn", 1);
			}
			else
			{
				PlayerPrefs.SetInt("MuzikaOn", 2);
			}

			if (widget)
			{
				PlayerPrefs.SetInt("WidgetOn", 1);
			}
			else
			{
				PlayerPrefs.SetInt("WidgetOn", 2);
			}

			if (notif)
			{
				PlayerPrefs.SetInt("NotificationOn", 1);
			}
			else
			{
				PlayerPrefs.SetInt("NotificationOn", 2);
			}

			// These static settings are also updated directly, so code that reads
			// SettingsEkran.muzika, SettingsEkran.widget or Komunikacija.notifDozvojene sees the
			// restored values without reading PlayerPrefs again.
			SettingsEkran.muzika = muzika;
			SettingsEkran.widget = widget;
			Komunikacija.notifDozvojene = notif;


			// PrikazaoReward is the key whose presence sets PresaoTutorijal when a snapshot is
			// taken.
			if (PresaoTutorijal)
			{
				PlayerPrefs.SetString("PrikazaoReward", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("PrikazaoReward");
			}


			// Counters are written back as they are.
			PlayerPrefs.SetInt("brojWatchOut", brojWatchOut);
			PlayerPrefs.SetInt("brojJump", brojJump);
			PlayerPrefs.SetInt("brojSpikes", brojSpikes);
			PlayerPrefs.SetInt("brojSnake", brojSnake);
			PlayerPrefs.SetInt("brojCatchFood", brojCatchFood);



			// Each presence flag is written back as a marker value or removed, matching the HasKey
			// checks in Setuj_Podatke.
			if (zapratio_vk)
			{
				PlayerPrefs.SetString("vk", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("vk");
			}


			if (subscribovaoYouTube)
			{
				PlayerPrefs.SetString("youtube", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("youtube");
			}


			if (lajkovao)
			{
				PlayerPrefs.SetString("LikeCompany", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("LikeCompany");
			}


			if (lajkovao_2)
			{
				PlayerPrefs.SetString("LikeGame", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("LikeGame");
			}


			if (inviteovao)
			{
				PlayerPrefs.SetString("GoogleInvite", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("GoogleInvite");
			}


			if (shareovao)
			{
				PlayerPrefs.SetString("Share", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("Share");
			}


			if (zapratio)
			{
				PlayerPrefs.SetString("FollowOnTwitter", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("FollowOnTwitter");
			}


			if (tvitovao)
			{
				PlayerPrefs.SetString("Tweet", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("Tweet");
			}


			if (subscribeovaoEmail) {
				PlayerPrefs.SetString("emailSubscribe", "aaa");
			}
			else
			{
				PlayerPrefs.DeleteKey("emailSubscribe");
			}


			// Energy and care values are written as they are, with no range check.
			PlayerPrefs.SetInt("EnergijaSobaIgra", energijaDnevnaSoba);
			PlayerPrefs.SetInt("EnergijaKuhinja", energijaKuhinjaSoba);
			PlayerPrefs.SetInt("EnergijaKupatilo", energijaKupatiloSoba);
			PlayerPrefs.SetInt("EnergijaSpavacaSoba", energijaSpavacaSoba);


			PlayerPrefs.SetInt("trenutnaVrednostCistoce", trenutnaVrednostCistoce);
			PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", trenutnaVrednostCistoceZuba);
			PlayerPrefs.SetInt("trenutnaVrednostZdravlja", trenutnaVrednostZdravlja);




			// This is the last step, so the settings screen, if it is in the scene, gets
			// OsveziPosleLoad only after every key above has been written.
			if (GameObject.Find("0SettingsEkran") != null)
			{
				GameObject.Find("0SettingsEkran").SendMessage("OsveziPosleLoad");
			}
		}





	}
}
