/*
 * Runs a guitar room in which touches are raycast through the HUD camera to named objects. An
 * object named Nota plus a number plays that note's AudioSource, plucks one of six string
 * animators and emits particles. The memory button switches between two modes. Freeform shows the
 * chord buttons and asks the parent for coins every 15 seconds. In Memory, a coroutine plays a
 * random sequence for the player to repeat, and the sequence grows by one note after each success.
 * Per-finger arrays track the note under each finger, so sliding across notes plays each one once.
 */
using System;
using System.Collections;
using UnityEngine;

public class SviranjeSoba : MonoBehaviour {
	public static SviranjeSoba sviranjeSoba = null;
	public bool UserWentToGalleryFromGuitarRoom;
	public GameObject greskaGame;
	public GameObject pogodakGame;
	private TipSviranja tipSviranja;
	public Animator[] ziceAnimatori;
	public Gradient gradientPar;
	public ParticleSystem parLevo;
	public ParticleSystem parDesno;
	public Transform HolderPiano;
	private string rez;
	public Camera HudCamera;
	public Animator AvatarAnim;

	public AudioSource[] Note;
	/// <summary>
	/// Indexed by finger id, this holds the last note played by that finger, or -1 for none.
	/// </summary>
	private int[] pomNote = new int[10];

	/// <summary>
	/// Holds the finger id for each touch index this frame, and -2 for slots with no touch.
	/// </summary>
	private int[] pomTouches;

	private float duzineNota;
	public static bool shopIzSobeSviranje;
	/// <summary>
	/// Scratch marks rebuilt each frame and indexed by finger id: 11 while that finger is down,
	/// otherwise -3.
	/// </summary>
	private int[] pomZaPrepisivanje;
	public KontrolaAnimacija animacije;
	public KontrolaZvuka kojiZvuk;
	public KontrolaProtokaKrozEkrane kontrolaProtokaKrozEkrane;
	public ScreenShotKontroler slikaj;
	private bool OnemoguciKlik; // kad svira neko drugi bice true;
	public GameObject[] efektiNote;
	public GameObject AccordsParrent;
	public GameObject DugmeActiveMemoryGame;
	private int trenutnaNota;
	/// <summary>
	/// This is the sequence length in Memory mode. It starts at 2, grows after each fully repeated
	/// sequence and is not lowered by mistakes or mode switches.
	/// </summary>
	private int brojNota = 2;
	private System.Collections.Generic.List<int> sekvencaNota = new System.Collections.Generic.List<int>();

	public SviranjeSoba(){
		sviranjeSoba = this;
	}

	// Use this for initialization
	void OnEnable () {
		animacije.ZaustaviCekanje(1);
		animacije.UgasiSlushanje();
		Debug.Log("Prolazi ovde i pali sobu za sviranje");
		StartCoroutine("UgasiAnimator");

		// Enabling always starts in Freeform, which overwrites the mode saved in PlayerPrefs.
		promeniTipSviranja(TipSviranja.Freeform);
		DugmeActiveMemoryGame.SetActive(false);


	}

	/// <summary>
	/// Returns Freeform when the key is missing or holds anything other than Memory.
	/// </summary>
	TipSviranja VratiTrenutniTipSviranja() {
		TipSviranja rez = TipSviranja.Freeform;

		if (PlayerPrefs.GetString("SviranjeFreeMemoryMode", "FreeForm").Equals("Memory")) {
			rez = TipSviranja.Memory;
		}
		return rez;
	}



	private string pom = string.Empty;
	private void promeniTipSviranja(TipSviranja tip) {
		// Stops the demo coroutine and the coin timer first, so repeated switches don't leave them
		// stacked.
		StopCoroutine("PokazivanjeStaDaSeSvira");
		CancelInvoke("DodajNovciceUFreeFormu");

		tipSviranja = tip;

		if (tip == TipSviranja.Freeform) {
			OnemoguciKlik = false;
			// Coins are requested 15 seconds after entering Freeform and every 15 seconds after
			// that, until the mode changes or the room is disabled.
			InvokeRepeating("DodajNovciceUFreeFormu", 15f, 15f);
			AccordsParrent.SetActive(true);
			PlayerPrefs.SetString("SviranjeFreeMemoryMode", "FreeForm");
		}
		else {
			OnemoguciKlik = true;
			StartCoroutine("PokazivanjeStaDaSeSvira");
			AccordsParrent.SetActive(false);
			PlayerPrefs.SetString("SviranjeFreeMemoryMode", "Memory");
		}

		PodesiIzgledDugmeta();
	}

	/// <summary>
	/// The ico_memory_off icon under the button's first child is visible in Freeform and hidden in
	/// Memory.
	/// </summary>
	private void PodesiIzgledDugmeta() {
		if (tipSviranja == TipSviranja.Freeform) {
			DugmeActiveMemoryGame.transform.GetChild(0).
						transform.FindChild("ico_memory_off").gameObject.SetActive(true);
		}
		else {
			DugmeActiveMemoryGame.transform.GetChild(0).
					transform.FindChild("ico_memory_off").gameObject.SetActive(false);
		}
	}

	private void DodajNovciceUFreeFormu() {
		transform.parent.SendMessage("DodajNovcice");
	}

	IEnumerator UgasiAnimator(){
		yield return new WaitForSeconds(0.3f);

		Debug.Log("Setuje avatar anim");

		AvatarAnim.SetInteger("BrojAnimacije",50);

		yield return new WaitForSeconds(0.2f);

		AvatarAnim.StartPlayback();
		
	}

	void OnDisable(){
		// Stops the demo, the coin timer and UgasiAnimator, then puts the avatar back into the
		// klavirSoba idle.
		StopCoroutine("PokazivanjeStaDaSeSvira");
		CancelInvoke("DodajNovciceUFreeFormu");
		StopCoroutine("UgasiAnimator");
		AvatarAnim.StopPlayback();
		animacije.PustiIdle("klavirSoba");
		
	}
	void Start () {
		PodesiScale();
		for(int i=0;i < 10;i++){
			pomNote[i] = -1;
		}

		pomTouches = new int[10];
		pomZaPrepisivanje = new int[10];

		for(int i=0;i < pomTouches.Length;i++){
			// Sentinels -2 and -3 are negative, so no slot matches a real finger id or reads as
			// held before the first Update.
			pomTouches[i] = -2;
			pomZaPrepisivanje[i] = -3;
		}

	}

	/// <summary>
	/// Blocks input, then plays brojNota random notes 1.2 s apart; Random.Range with ints excludes
	/// 31, giving notes 1 to 30. Because OnemoguciKlik is true, PustiNotu lights each note instead
	/// of checking it. At the end the expected position resets and input reopens.
	/// </summary>
	IEnumerator PokazivanjeStaDaSeSvira(){
		OnemoguciKlik = true;
		yield return new WaitForSeconds(1.2f);

		sekvencaNota = new System.Collections.Generic.List<int>();
		for (int i = 0;i < brojNota; i++) {
			int rand = UnityEngine.Random.Range(1, 31);
			sekvencaNota.Add(rand);

			PustiNotu(rand);

			yield return new WaitForSeconds(1.2f);
		}
		trenutnaNota = 0;

		OnemoguciKlik = false;

	}

	private void PodesiScale(){
		float sirina = Screen.width;
		float visina = Screen.height;
		
		float aspectRationTrenutni = sirina/visina;
		float aspectRationDidaktic = 0.5625f;
		
		float odnos = aspectRationTrenutni / aspectRationDidaktic;
		
	}
	
	/// <summary>
	/// nota is 1-based, so note 8 plays Note[7] and plucks string (8-1)%6 = 1. Restarting CekajAnim
	/// pauses avatar playback for 0.461 s after each note.
	/// </summary>
	public void PustiNotu(int nota){
		Note[nota-1].Stop();
		Note[nota-1].Play();
		ziceAnimatori[(nota-1)%6].SetTrigger("OkiniZicu");

		StopCoroutine("CekajAnim");
		StartCoroutine("CekajAnim");


		parLevo.startColor = gradientPar.Evaluate(UnityEngine.Random.Range(0f,1f));
		parDesno.startColor = gradientPar.Evaluate(UnityEngine.Random.Range(0f,1f));
		parLevo.Emit(1);
		parDesno.Emit(1);
		// In Memory mode, demo notes (input blocked) are highlighted, while notes from the player
		// are checked against the sequence.
		if (tipSviranja == TipSviranja.Memory) {
			if (OnemoguciKlik) {
				ZasvetliNotu(nota);
			}
			else {
				ProveriTrenutnuNotu(nota);
			}
		}
	}

	void ZasvetliNotu(int nota) {
		
		efektiNote[nota - 1].SetActive(true);

	}

	void ProveriTrenutnuNotu(int nota) {
		// Assumes trenutnaNota is below sekvencaNota.Count; the coroutine resets it to 0 only after
		// the demo ends.
		if (nota == sekvencaNota[trenutnaNota]) {
			Debug.Log("SveJeOk: " + trenutnaNota);

			// The whole sequence matched: the length grows, coins are added and a longer demo
			// starts. With brojNota 2 this happens when index 1 matches, and the next sequence has
			// 3 notes.
			if (trenutnaNota == brojNota - 1) {


				Debug.Log("Gotova cela sekvenca");
				brojNota++;

				transform.parent.SendMessage("DodajNovcice");
				pogodakGame.SetActive(true);
				// StartCoroutine runs the coroutine up to its first yield at once, so
				// OnemoguciKlik is already true and further taps are blocked.
				StartCoroutine("PokazivanjeStaDaSeSvira");
			}

			// This increment also runs after a completed sequence; the new demo resets
			// trenutnaNota to 0 when it ends.
			trenutnaNota++;
		}
		else {
			Debug.Log("GreskaPriSviranju: " + trenutnaNota);
			// A wrong note shows the miss effect and plays a fresh random sequence of the same
			// length.
			greskaGame.SetActive(true);
			StartCoroutine("PokazivanjeStaDaSeSvira");
		}
	}

	private IEnumerator CekajAnim(){
		AvatarAnim.StopPlayback();
		yield return new WaitForSeconds(0.461f);
		AvatarAnim.StartPlayback();
	}

	private IEnumerator Accord(int rb) {
		// Plays six consecutive notes 0.07 s apart, one per string; for rb 3 these are notes 13 to
		// 18.
		int startIndex = (rb-1)*6+1;
		for (int i = 0; i < 6; i++) {
			Debug.Log("pusta notu : " + startIndex);
			PustiNotu(startIndex);
			startIndex++;
			yield return new WaitForSeconds(0.07f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Escape closes the Chartboost view through the Komunikacija object when
		// Komunikacija.Chartboost is set, and otherwise returns to the mini games screen.
		if (Input.GetKeyUp(KeyCode.Escape)) {
			if (Komunikacija.Chartboost) {
				if (GameObject.Find("Komunikacija") != null) {
					GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
				}
			}
			else {
			kontrolaProtokaKrozEkrane.UpaliMiniGames();
			}
		}

		for(int i=0; i < Input.touchCount;i++){
			Touch touch = Input.GetTouch(i);
			int id = touch.fingerId;
			pomTouches[i] = id;
			switch (Input.GetTouch(i).phase) {
				case TouchPhase.Began:
					rez = RaycastFunct(Input.GetTouch(i).position);
					// The mode button is checked before OnemoguciKlik, so it works even during a
					// demo. The current mode is read from PlayerPrefs.
					if(rez == "DugmeActiveMemoryGame"){
						AnimacijaDugmeta(rez,0);
						kojiZvuk.PustiZvuk(76);
						if (VratiTrenutniTipSviranja() == TipSviranja.Freeform) {
							promeniTipSviranja(TipSviranja.Memory);
						}
						else {
							promeniTipSviranja(TipSviranja.Freeform);
						}
					}
					else if (!OnemoguciKlik) {
						if(rez.Contains("Nota")){
							// Names look like Nota12; Substring(4) drops the four letters Nota and
							// leaves 12.
							int dodirnutaNota = int.Parse(rez.Substring(4));
							pomNote[id] = dodirnutaNota;
							PustiNotu(dodirnutaNota);
						}else
						
						if(rez=="CloseSviranjeDuggme"){
							AnimacijaDugmeta(rez,0);
							kojiZvuk.PustiZvuk(0);
							Debug.Log("klik na close");
							kontrolaProtokaKrozEkrane.UpaliMiniGames();
						}else
						
						if(rez=="CoinsHolderDugme"){
							AnimacijaDugmeta(rez,0);
							kojiZvuk.PustiZvuk(0);
							shopIzSobeSviranje = true;
							kontrolaProtokaKrozEkrane.UpaliShopZaCoins();
						}else
						if (rez == "ScreenshotDugme") {
							UhvatiScr();

						}
						else if(rez=="RecordVideosDugme"){
							AnimacijaDugmeta(rez,0);
							kojiZvuk.PustiZvuk(76);
							GameObject.Find("EveryPlayKontrola").SendMessage("SnimanjeDugme");
						}
						else if(rez=="AccordCDugme"){
							AnimacijaDugmeta(rez,0);
							StartCoroutine("Accord",1);
						}
						else if(rez=="AccordGDugme"){
							AnimacijaDugmeta(rez,0);
							StartCoroutine("Accord",2);
						}
						else if(rez=="AccordDDugme"){
							AnimacijaDugmeta(rez,0);
							StartCoroutine("Accord",3);
						}
						else if(rez=="AccordAmDugme"){
							AnimacijaDugmeta(rez,0);
							StartCoroutine("Accord",4);
						}
						else if(rez=="AccordEmDugme"){
							AnimacijaDugmeta(rez,0);
							StartCoroutine("Accord",5);
						}
					}
				break;
				case TouchPhase.Moved:
					if (!OnemoguciKlik) {
						rez = RaycastFunct(Input.GetTouch(i).position);
						if(rez.Contains("Nota")){
							int dodirnutaNota = int.Parse(rez.Substring(4));
							// A moving finger replays only when it reaches a different note than
							// the one recorded for it, so holding still on a note does not
							// retrigger it.
							if(pomNote[id] != dodirnutaNota){
								pomNote[id] = dodirnutaNota;
								PustiNotu(dodirnutaNota);
							}
						}
						AnimacijaDugmeta(rez,1);
					}

				break;
				case TouchPhase.Ended:
					AnimacijaDugmeta(rez,1);
				break;
				
			}
		}
		// With no touches at all, every per-finger slot goes back to its sentinel.
		if (Input.touchCount == 0) {
			for (int i = 0; i < 10; i++) {
				pomNote[i] = -1;
				pomTouches[i] = -2;
				pomZaPrepisivanje[i] = -3;
			}
		}
		for (int i = Input.touchCount; i < 10; i++) {
			pomTouches[i] = -2;
		}

		for (int i = 0; i < 10; i++) {
			pomZaPrepisivanje[i] = -3;
		}

		for (int i = 0; i < Input.touchCount; i++) {
			// Marks each finger id that is still down with 11.
			pomZaPrepisivanje[pomTouches[i]] = 11;
		}

		// Clears the last note of any finger id without a mark, so a new touch reusing that id
		// plays its first note.
		for (int i = 0; i < 10; i++) {
			if (pomZaPrepisivanje[i] < 0) {
				pomNote[i] = -1;
			}
		}

	}

	private string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach+(Vector3.forward*4.71f));
		
		// Casts up to 30 units. A miss returns an empty string, which matches none of the handled
		// names.
		if (Physics.Raycast(ray, out hit, 30f)){
			return hit.transform.name;
		}
		return string.Empty;
	}

	private void AnimacijaDugmeta(string arg, int on) {
		if (on == 0) {
			// Stores the pressed name, because the release call ignores arg and resets the
			// animator of this stored object.
			pom = arg;

			if (GameObject.Find(pom) != null) {
				if (GameObject.Find(pom).GetComponent<Animator>() != null) {
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
				}
			}
		}else if (GameObject.Find(pom) != null) {
			if (GameObject.Find(pom).GetComponent<Animator>() != null) {
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
			}
		}
	}

	public void UhvatiScr() {
		UserWentToGalleryFromGuitarRoom = true;
		// Uses rez, the name from the most recent touch raycast, for the button animation.
		AnimacijaDugmeta(rez,0);
		kojiZvuk.PustiZvuk(76);
		slikaj.Slikaj();
	}



}
