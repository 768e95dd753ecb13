/*
 * Runs a vertically scrolling shop screen. Each time it is enabled, it lays out the buttons in
 * Dugmici by putting each visible one into the next slot of PozicijeDugmica and hiding the rest,
 * and it bases the scroll limit on how many were hidden. Update turns mouse input into a drag of
 * sliderHolder or a tap. A tap is resolved by a raycast from HudCamera to the name of the object
 * hit, which KlikNa2DObjekat maps to coin rewards, purchases and social calls on Komunikacija, or
 * to screen changes through KontrolaProtokaKrozEkrane. One-time rewards store a PlayerPrefs key so
 * their button is hidden on the next layout, which is redone on resume and whenever video ad
 * availability changes.
 */
using ArabicSupport;
using UnityEngine;
using System.Collections;

public class ShopZaCoinsEkran : MonoBehaviour {
	/// <summary>
	/// Slots are filled in order, first visible button first. The array needs as many entries as
	/// the buttons that can show at once: 15, since 11 and 12 exclude each other.
	/// </summary>
	public Vector3[] PozicijeDugmica;
	/// <summary>
	/// Indexed directly up to 17 in PodesiDugmice, so it must hold at least 18 entries.
	/// </summary>
	public Transform[] Dugmici;
	public Transform sliderHolder;
	private Vector3 pocetnaSlider;
	/// <summary>
	/// Clamp range for the slider's local y. granicaDole is never assigned and stays 0, and
	/// granicaGore is recomputed on every layout.
	/// </summary>
	private float granicaGore = 2.4f, granicaDole;
	private Vector3 pocetnaMis;
	private float vremeKlika;
	public static bool miniGamesIzShopa = false;
	public Camera HudCamera;
	private string rez2dKamera;
	private bool blokirajSlide;
	/// <summary>
	/// These are only read, so with these initial values the mini games, pile-of-coins and
	/// chest-of-coins buttons are placed on every layout.
	/// </summary>
	private bool minigamesIcon = true, facebookInvite, aktivanInApp1 = true, aktivanInApp2 = true;
	public static bool buyFullGameIzShopa;

	private Komunikacija kom;
	public TextMesh dobitakVideoTXT;
	public TextMesh[] ceneInapovaTXT;
	/// <summary>
	/// Branches of PodesiCoinSliku that set only pozX reuse this value, which is either the initial
	/// one or whatever an earlier call left.
	/// </summary>
	private float pozY = -0.183f;
	public KontrolaZvuka kojiZvuk;
	public KontrolaProtokaKrozEkrane kontrolaProtoka;
	/// <summary>
	/// Name of the object under the press, kept until release so that the same object's pressed
	/// state is the one cleared.
	/// </summary>
	private string pom = string.Empty;
	/// <summary>
	/// True once the layout has been built for the "no video ads" case. ProveravajVideoReklame
	/// compares it with Komunikacija.imaVideoReklame so that the layout is rebuilt only when
	/// availability flips.
	/// </summary>
	private bool podesioEkrane;
	/// <summary>
	/// Fills the five price labels (full game, special, pile, chest, double coins) from stored
	/// strings or the shown defaults. A label longer than 8 characters gets size 0.07 instead of
	/// 0.09, so "$5.99" (5 characters) stays at 0.09 while a 10-character price shrinks.
	/// </summary>
	public void PodesiCenu(){
		ceneInapovaTXT[0].text = PlayerPrefs.GetString ("CenaFullGame","$5.99");
		ceneInapovaTXT[1].text = PlayerPrefs.GetString ("CenaSpecialGame","$3.99");
		ceneInapovaTXT[2].text = PlayerPrefs.GetString ("CenaPileOFCoins","$0.99");
		ceneInapovaTXT[3].text = PlayerPrefs.GetString ("CenaChestOfCoins","$1.99");
		ceneInapovaTXT[4].text = PlayerPrefs.GetString ("CenaDoubleCoins","$1.99");
		if(ceneInapovaTXT[0].text.Length > 8){
			ceneInapovaTXT[0].characterSize = 0.07f; 
		}else{
			ceneInapovaTXT[0].characterSize = 0.09f; 
		}
		if(ceneInapovaTXT[1].text.Length > 8){
			ceneInapovaTXT[1].characterSize = 0.07f; 
		}else{
			ceneInapovaTXT[1].characterSize = 0.09f; 
		}
		if(ceneInapovaTXT[2].text.Length > 8){
			ceneInapovaTXT[2].characterSize = 0.07f; 
		}else{
			ceneInapovaTXT[2].characterSize = 0.09f; 
		}
		if(ceneInapovaTXT[3].text.Length > 8){
			ceneInapovaTXT[3].characterSize = 0.07f; 
		}else{
			ceneInapovaTXT[3].characterSize = 0.09f; 
		}
		if(ceneInapovaTXT[4].text.Length > 8){
			ceneInapovaTXT[4].characterSize = 0.07f; 
		}else{
			ceneInapovaTXT[4].characterSize = 0.09f; 
		}
	
	}
	void Start(){
		podesioEkrane = false;
	}

	/// <summary>
	/// Returns the scroll to the origin and cancels the timer started in OnEnable, so each enable
	/// runs exactly one.
	/// </summary>
	void OnDisable(){
		sliderHolder.position = Vector3.zero;
		CancelInvoke("ProveravajVideoReklame");
	}
	void OnEnable () {
		sliderHolder.position = Vector3.zero;
		PodesiDugmice ();
		// The reward label shows the amount from Komunikacija with a leading plus sign, for
		// example "+50" for a value of 50.
		dobitakVideoTXT.text = "+"+Komunikacija.dobitakVideo.ToString();
		PodesiCoinSliku();
		// Reset after PodesiDugmice, so the first timer tick can detect a "no ads" state and
		// rebuild the layout once.
		podesioEkrane = false;
		if(GameObject.Find("Komunikacija") != null){
			kom = (GameObject.Find("Komunikacija")).GetComponent<Komunikacija>();
		}
		StartCoroutine ("PostaviCene");
		// First check runs at once, then every second.
		InvokeRepeating("ProveravajVideoReklame",0f,1f);
	}
	IEnumerator PostaviCene(){
		yield return new WaitForSeconds(0.1f);
		PodesiCenu ();
	}
	public void PodesiDugmicePosleProvere(){
		PodesiDugmice ();
	}
	/// <summary>
	/// Case trace: enabled with no ads, the first tick sees false/false and takes the second
	/// branch, setting the flag and rebuilding. Later ticks do nothing until ads appear; then the
	/// first branch clears the flag and rebuilds with the video button. It also asks kom to
	/// re-check ad availability on every tick.
	/// </summary>
	void ProveravajVideoReklame(){
		if(Komunikacija.imaVideoReklame && podesioEkrane){
			podesioEkrane = false;
			PodesiDugmice();
		}else if(!Komunikacija.imaVideoReklame && !podesioEkrane){
			podesioEkrane = true;
			PodesiDugmice();
		}
		if(kom != null){
			kom.ProveriVideoReklame("ostalo");
		}
	}
	/// <summary>
	/// PodesiDugmice only checks whether these keys exist, so the stored value has no effect;
	/// setting them lets every social button with no reward key appear.
	/// </summary>
	public void PodesavamAkoImaInstalirane(){
		PlayerPrefs.SetString ("ImaFacebook", "sadsad");
		PlayerPrefs.SetString ("ImaTwitter", "sadsad");
		PlayerPrefs.SetString ("ImaVK", "sadsad");
		PlayerPrefs.SetString ("ImaYoutube", "sadsad");
		PlayerPrefs.SetString ("ImaInstagram", "sadsad");
		PlayerPrefs.SetString ("ImaTumblr", "sadsad");
		
		Komunikacija.imaVideoReklame = true;
	}
	/// <summary>
	/// Walks the buttons in a fixed order. brojac is the next free slot, and oduzimanje counts
	/// hidden buttons, which sets the scroll limit. Social buttons appear only if their app-marker
	/// key ("Ima...") exists and their reward key does not.
	/// </summary>
	void PodesiDugmice(){
		
		Debug.Log("prikaziSpecial "+Komunikacija.prikaziSpecial);
		int brojac = 0, oduzimanje = 0;
		granicaGore = 6f;
		if(!Komunikacija.imaVideoReklame){
			/// video reklama
			Dugmici[0].gameObject.SetActive(false);
			oduzimanje += 1;
		}else{
			Dugmici[0].gameObject.SetActive(true);
			Dugmici[0].position = PozicijeDugmica[brojac];
			brojac += 1;
	
		}
	
		// Buttons 12 and 11 depend on opposite values of prikaziSpecial, so at most one is placed
		// and at least one always counts as hidden.
		if(!PlayerPrefs.HasKey("KupioIgruSpecial") && Komunikacija.prikaziSpecial){ 
			////inApp1
			Dugmici[12].gameObject.SetActive(true);
			Dugmici[12].position = PozicijeDugmica[brojac];
			brojac += 1;
		}else{
			Dugmici[12].gameObject.SetActive(false);
			oduzimanje += 1;
		}
		
		if(!PlayerPrefs.HasKey("KupioIgru") && !Komunikacija.prikaziSpecial){ 
			////inApp2
			Dugmici[11].gameObject.SetActive(true);
			Dugmici[11].position = PozicijeDugmica[brojac];
			brojac += 1;
		}else{
			Dugmici[11].gameObject.SetActive(false);
			oduzimanje += 1;
		}
		if(aktivanInApp1){ 
			/// PileOfcoins
			Dugmici[15].gameObject.SetActive(true);
			Dugmici[15].position = PozicijeDugmica[brojac];
			brojac += 1;
		}else{
			Dugmici[15].gameObject.SetActive(false);
			oduzimanje += 1;
		}
		
		if(aktivanInApp2){ 
			/// ChestOfCoins
			Dugmici[16].gameObject.SetActive(true);
			Dugmici[16].position = PozicijeDugmica[brojac];
			brojac += 1;
		}else{
			Dugmici[16].gameObject.SetActive(false);
			oduzimanje += 1;
		}
		
		if(!PlayerPrefs.HasKey("DoubleCoins")){
			///doubleCoins
			Dugmici[17].gameObject.SetActive(true);
			Dugmici[17].position= PozicijeDugmica[brojac];
			brojac += 1;
		}else{
			Dugmici[17].gameObject.SetActive(false);
			oduzimanje += 1;
		}
		// Button 14 is always hidden and does not count toward oduzimanje.
		Dugmici[14].gameObject.SetActive(false);
		if(PlayerPrefs.HasKey("vk") || !PlayerPrefs.HasKey("ImaVK")){
			Dugmici[7].gameObject.SetActive(false);
			oduzimanje += 1;
		}else{
			Dugmici[7].gameObject.SetActive(true);
			Dugmici[7].position= PozicijeDugmica[brojac];
			brojac += 1;
		}
		if(PlayerPrefs.HasKey("youtube") || !PlayerPrefs.HasKey("ImaYoutube")){
			Dugmici[8].gameObject.SetActive(false);
			oduzimanje += 1;
		}else{
			Dugmici[8].gameObject.SetActive(true);
			Dugmici[8].position= PozicijeDugmica[brojac];
			brojac += 1;
		}
		
		if(PlayerPrefs.HasKey("LikeCompany") || !PlayerPrefs.HasKey("ImaFacebook")){
			///LikeCompanny
			Dugmici[2].gameObject.SetActive(false);
			oduzimanje += 1;
		}else{
			Dugmici[2].gameObject.SetActive(true);
			Dugmici[2].position= PozicijeDugmica[brojac];
			brojac += 1;
		}
		if(PlayerPrefs.HasKey("LikeGame") || !PlayerPrefs.HasKey("ImaFacebook")){
			///Fb like game	
			Dugmici[3].gameObject.SetActive(false);
			oduzimanje += 1;
		}else{
			Dugmici[3].gameObject.SetActive(true);
			Dugmici[3].position= PozicijeDugmica[brojac];
			brojac += 1;
		}
		if(PlayerPrefs.HasKey("GoogleInvite")){
			///Google invite
	
			Dugmici[1].gameObject.SetActive(false);
			oduzimanje += 1;
		}else{
	
			Dugmici[1].gameObject.SetActive(true);
			Dugmici[1].position= PozicijeDugmica[brojac];
			brojac += 1;
		}
		if(PlayerPrefs.HasKey("Share")){
			Dugmici[6].gameObject.SetActive(false);
			oduzimanje += 1;
		}else{
			Dugmici[6].gameObject.SetActive(true);
			Dugmici[6].position= PozicijeDugmica[brojac];
			brojac += 1;
		}
		if(PlayerPrefs.HasKey("FollowOnTwitter") || !PlayerPrefs.HasKey("ImaTwitter")){
			///follow on twitter
			Dugmici[5].gameObject.SetActive(false);
			oduzimanje += 1;
		}else{
			Dugmici[5].gameObject.SetActive(true);
			Dugmici[5].position= PozicijeDugmica[brojac];
			brojac += 1;
		}
		if(PlayerPrefs.HasKey("Tweet") || !PlayerPrefs.HasKey("ImaTwitter")){
			///Tweeter
			Dugmici[4].gameObject.SetActive(false);
			oduzimanje += 1;
		}else{
			Dugmici[4].position= PozicijeDugmica[brojac];
			Dugmici[4].gameObject.SetActive(true);
			brojac += 1;
		}
		if(!minigamesIcon){
			///Mini games
			Dugmici[9].gameObject.SetActive(false);
			oduzimanje += 1;
		}else{
			Dugmici[9].gameObject.SetActive(true);
			Dugmici[9].position= PozicijeDugmica[brojac];
			brojac += 1;
		}
		if(restore){ 
			///Restore
			Dugmici[13].gameObject.SetActive(true);
			Dugmici[13].position= PozicijeDugmica[brojac];
			brojac += 1;
		}else{
			Dugmici[13].gameObject.SetActive(false);
			oduzimanje += 1;
		}
		
		// Each hidden button lowers the upper scroll limit by 1.2. For example, 5 hidden gives 13
		// - 6 = 7. Since one of 11/12 is always hidden, the limit is at most 11.8.
		float granica = 13 - (oduzimanje * 1.2f);
		
	
		Debug.Log("Broj ugasenih dugmica : "+oduzimanje+" razlika je " + granica);
		granicaGore = granica; 
		// With 10 or more hidden the limit would be at most 1, so dragging is switched off
		// entirely and the clamp is never used.
		if(oduzimanje > 9){
			blokirajSlide = true;
		}else{
			blokirajSlide = false;
		}
	}
	/// <summary>
	/// The social flags are set on a tap and used up after the app resumes, to play a sound.
	/// restore is only read, and while it is false the Restore button stays hidden.
	/// </summary>
	private bool restore, facelike, companylike, share, followonvk,youtube, followTwitter, twitshare;
	void Update()
	{ 
		// Escape dismisses Chartboost if it is showing. Otherwise it goes back to the fridge or
		// piano room if the shop was opened from there, clearing that origin flag, or else to the
		// previous room unless a dialog is active.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(Komunikacija.Chartboost){
			
				if(GameObject.Find("Komunikacija") != null){
					GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
				}
			}else{
				if(Frizider7Potions.shopIzFrizidera){
					Frizider7Potions.shopIzFrizidera = false;
					kontrolaProtoka.UpaliFrizider();
				}else if(SviranjeSoba.shopIzSobeSviranje){
					SviranjeSoba.shopIzSobeSviranje = false;
					kontrolaProtoka.UpaliKlavirSobu();
				
				}else if (!KontrolaDijaloga.aktivanDijalog) {
					kontrolaProtoka.UpaliPrethodnuSobu ();
				}
			}
		}
		// The press frame is handled first, so the drag branch does not run on it even though the
		// button is held.
		if (Input.GetMouseButtonDown (0)) {
			rez2dKamera = RaycastFunct2DCamera (Input.mousePosition);
			pocetnaSlider = sliderHolder.localPosition;
			pocetnaMis = HudCamera.ScreenToWorldPoint (Input.mousePosition);
			vremeKlika = Time.time;
			AnimacijaDugmeta(rez2dKamera,0);
		} else if (Input.GetMouseButton (0) && !blokirajSlide) { 
			float pomerajMisa = (HudCamera.ScreenToWorldPoint (Input.mousePosition)).y - pocetnaMis.y;
			float vrednost = Mathf.Clamp (pocetnaSlider.y + pomerajMisa, granicaDole, granicaGore);
			sliderHolder.localPosition = new Vector3 (sliderHolder.localPosition.x, vrednost, sliderHolder.localPosition.z);
		}else if (Input.GetMouseButtonUp (0)) { 
			string pomObjekat = RaycastFunct2DCamera (Input.mousePosition);
			// A click needs the same object under press and release and less than 0.14 s between
			// them, so drags and long presses never trigger one. The pressed animation is cleared
			// either way.
			if (rez2dKamera == pomObjekat && Time.time - vremeKlika < 0.14f) {
				KlikNa2DObjekat (pomObjekat);
			}
			AnimacijaDugmeta(rez2dKamera,1);
		}
		
	}
	/// <summary>
	/// Sound 0 plays for every tap that passes the click test, even one that matches no name below.
	/// The matched names must equal the scene objects' names exactly.
	/// </summary>
	private void KlikNa2DObjekat(string imeObjekta){ 
		kojiZvuk.PustiZvuk (0);
		if (imeObjekta == "xDugme") { 
			if(Frizider7Potions.shopIzFrizidera){
				Frizider7Potions.shopIzFrizidera = false;
				kontrolaProtoka.UpaliFrizider();
			}else if(SviranjeSoba.shopIzSobeSviranje){
				SviranjeSoba.shopIzSobeSviranje = false;
				kontrolaProtoka.UpaliKlavirSobu();
				
			}else{
				kontrolaProtoka.UpaliPrethodnuSobu ();
			}
		}
		else if (imeObjekta == "item0Video") {
			if(Komunikacija.imaVideoReklame){
				Debug.Log(" VideoReklame ");
				if(kom != null){
					kom.PustiVideoReklame("ostalo");
				}
					
			}
		}
		else if (imeObjekta == "item1InviteFriends") { 
			if(kom != null){
				kom.RazneFunkcije("CallGoogleInvite");
			}
		} 
		else if (imeObjekta == "item2LikeCompany") {
			if(kom != null){
				kom.RazneFunkcije("CallFBLikeCompany");
			}
			// Each social reward adds 100 coins and stores its key in the same tap, so the button
			// is gone after the next layout. The flag marks a sound to play after the app resumes.
			companylike = true;
			PlayerPrefs.SetString("LikeCompany",  "ss");
			CoinsKontroler.IzmeniStanjeCoina(100);
		}//LikeCompany
		else if (imeObjekta == "item3LikeGame") {
			if(kom != null){
				kom.RazneFunkcije("CallFBLikePage");
			}
			facelike = true;
			PlayerPrefs.SetString("LikeGame",  "ss");
			CoinsKontroler.IzmeniStanjeCoina(100);
		}//LikeGame
		else if (imeObjekta == "item5FollowTwitter") {
			if(kom != null){
				kom.RazneFunkcije("CallFollowOnTwitter");
			}
			followTwitter = true;
			PlayerPrefs.SetString("FollowOnTwitter",  "ss");
			CoinsKontroler.IzmeniStanjeCoina(100);
		}//twitter
		else if (imeObjekta == "item4Tweet") { 
			if(kom != null){
				kom.RazneFunkcije("CallTweet");
			}
			twitshare = true; 
			PlayerPrefs.SetString("Tweet",  "ss");
			CoinsKontroler.IzmeniStanjeCoina(100);
		}//twitter
		else if (imeObjekta == "item6Share") { 
			if(kom != null){
				kom.RazneFunkcije("CallShareGame");
			}
			share = true;
			PlayerPrefs.SetString("Share",  "ss");
			CoinsKontroler.IzmeniStanjeCoina(100);
		}else if (imeObjekta == "item7FollowVK") { 
			if(kom != null){
				kom.RazneFunkcije("CallFollowVK");
			}
			followonvk = true;
			PlayerPrefs.SetString("vk",  "ss");
			CoinsKontroler.IzmeniStanjeCoina(100);
		}else if (imeObjekta == "item8YouTube") { 
			if(kom != null){
				kom.RazneFunkcije("CallSubscribeYoutube");
			}
			youtube = true;
			PlayerPrefs.SetString("youtube",  "ss");
			CoinsKontroler.IzmeniStanjeCoina(100);
		}else if (imeObjekta == "item9PlayGames") { 
			// Marks that the mini games were opened from the shop before switching screens.
			miniGamesIzShopa = true;
			kontrolaProtoka.UpaliMiniGames();
		}
		else if (imeObjekta == "item11InApp") { 
			buyFullGameIzShopa = true;
			kontrolaProtoka.UpaliBuyFullGame();
		} else if (imeObjekta == "item12SpecilaOffer") { 
			buyFullGameIzShopa = true;
			kontrolaProtoka.UpaliSpecialOffer();
		} 
		else if (imeObjekta == "item13Restore") { 
			if(kom != null){
				kom.InAppKupovina("Restore");
			}
		}
		else if (imeObjekta == "item14Subscribe") { 
			if(kom != null){
				kom.LogujFlurryDogadjaj("SHOP: EmailSubscribe");
			}
			kontrolaProtoka.UpaliSubscribeEkran();
		}
		else if(imeObjekta == "pile_of_coins_dog2"){ 
			if(kom != null){
			kom.InAppKupovina("PileOfCoins");
			}
		}
		else if(imeObjekta == "chest_of_coins_dog2"){ 
			if(kom != null){
			kom.InAppKupovina("ChestOfCoins");
			}
		}
		else if(imeObjekta == "double_coins_dog2"){ 
			if(kom != null){
				kom.InAppKupovina("DoubleCoins");
			}
		}
		
	}
	void OnApplicationPause(bool paused) { 
		if(!paused){
			// Only resuming starts the refresh; pausing does nothing.
			StartCoroutine("PodesiDugmicePosleVracanjauIgru");
		}
	}
	/// <summary>
	/// Waits 0.5 s, then plays sound 87 for the first pending flag in this order and clears only
	/// that flag. If companylike and share are both set, share waits for the next resume. The
	/// layout is then rebuilt so that newly stored reward keys hide their buttons.
	/// </summary>
	IEnumerator PodesiDugmicePosleVracanjauIgru(){
		sliderHolder.position = Vector3.zero;
		yield return new WaitForSeconds(0.5f);
		if (companylike) {
			companylike = false;
			kojiZvuk.PustiZvuk (87);
		} else if (facelike) {
			facelike = false;
			kojiZvuk.PustiZvuk (87);
		} else if (share) {
			share = false;
			kojiZvuk.PustiZvuk (87);
		}else if (followonvk) { 
			followonvk = false;
			kojiZvuk.PustiZvuk (87);
		}else if (youtube) { 
			youtube = false;
			kojiZvuk.PustiZvuk (87); 
		}else if (twitshare) {
			twitshare = false;
			kojiZvuk.PustiZvuk (87);
		}else if (followTwitter) {
			followTwitter = false;
			kojiZvuk.PustiZvuk (87);
		}
		

		PodesiDugmice ();
	}
	public void PodesiKoinZaTest(){ 
	}
	public GameObject coin, coin2;
	/// <summary>
	/// Places both coin icons by a per-language offset read from "jezik", defaulting to "Engleski".
	/// Unlisted languages get (0.6, -0.149). coin2 takes its z from coin, not from itself.
	/// </summary>
	private void PodesiCoinSliku() { 
		string jezik = PlayerPrefs.GetString ("jezik", "Engleski"); 
		if(jezik == "Arapski"){ 
			pozX = 0.259f;
			pozY = -0.173f;
			} else if(jezik == "Danski"){ 
			pozX = 0.342f;
			} else if(jezik == "Engleski"){ 
			pozX = 0.776f;
				} else if(jezik == "Francuski"){ 
			pozX = 0.65f;
				pozY = -0.105f;
			} else if(jezik == "Holandski"){ 
			pozX = 0.776f;
		} else if(jezik == "Hrvatski"){ 
			pozX = 0f;
		} else if(jezik == "Indonezanski"){ 
			pozX = 0.319f;
			pozY = -0.148f;
		} else if(jezik == "Italijanski"){ 
			pozX = 0.732f;
		} else if(jezik == "Malezijski"){ 
			pozX = 0.7f;
			pozY = -0.194f;
		} else if(jezik == "Nemacki"){ 
			pozX = 0.776f;
		} else if(jezik == "Poljski"){ 
			pozX = 0f;
			pozY = -0.134f;
		} else if(jezik == "Portugalski"){ 
			pozX = 0.23f;
			pozY = -0.117f;
		} else if(jezik == "Ruski"){ 
			pozX = 0.435f;
			pozY = -0.16f;
		} else if(jezik == "Spanski"){ 
			pozX = 0.152f;
			pozY = -0.137f;
		} else if(jezik == "Srpski"){ 
			pozX = 0f;
		} else if(jezik == "Tajlandski"){ 
			pozX = 0.041f;
			pozY = -0.182f;
		} else if(jezik == "Turski"){ 
			pozX = 0.54f;
			pozY = -0.129f;
		} else if(jezik == "Vijetnamski"){ 
			pozX = -0.22f;
			pozY = -0.075f;
		} else if(jezik == "Kineski"){ 
			pozX = -0.124f;
			pozY = -0.196f;
		} else if(jezik == "Norveski"){ 
			pozX = 0.295f;
			pozY = -0.149f;
		} else if(jezik == "Koreanski"){ 
			pozX = 0.75f;
			pozY = -0.149f;
		}  else if(jezik == "Madjarski"){ 
			pozX = 0.6f;
			pozY = -0.149f;
		} else { 
			pozX = 0.6f;
			pozY = -0.149f;
		} 
		coin.transform.localPosition = new Vector3(pozX,pozY,coin.transform.localPosition.z);
		coin2.transform.localPosition = new Vector3(pozX,(pozY),coin.transform.localPosition.z);
	}
	private float pozX;
	/// <summary>
	/// on == 0 stores the pressed name and sets "dugmePritisnuto". Any other value clears it on the
	/// stored name and ignores arg, so the press and release must be paired.
	/// </summary>
	private void AnimacijaDugmeta(string arg, int on){ 
		if(on == 0){ 
			pom = arg;
			if((GameObject.Find(pom) != null) && GameObject.Find(pom).GetComponent<Animator>() != null){ 
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",true);
			}
		}else{ 
			if((GameObject.Find(pom) != null) && GameObject.Find(pom).GetComponent<Animator>() != null){ 
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto",false);
			}
		}
	}
	/// <summary>
	/// Casts up to 30 units from HudCamera through the screen point and returns the name of the hit
	/// transform, or an empty string if nothing is hit.
	/// </summary>
	string RaycastFunct2DCamera(Vector3 tach)
	{
		Ray kameraRay2D = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		RaycastHit pogodak;
		if (Physics.Raycast(kameraRay2D, out pogodak, 30))
		{
			return pogodak.transform.name;
		}
		return string.Empty;
	}
}
