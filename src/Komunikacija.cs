/*
 * Connects the Unity game to the Android activity that hosts it. Outgoing requests go to the
 * current activity through PozoviEclipse, or through direct AndroidJavaClass calls when more
 * arguments are needed. Methods that take a single string result, such as ProverioNet,
 * ProverioVideoReklame and KupioInApp, turn that result into static flags and PlayerPrefs that
 * other scripts read. Start does the per-launch setup and schedules a fallback that loads the game
 * after three seconds. UpaliIgru counts the session, seeds first-run defaults and then plays
 * either the intro or the loader. Purchase, video and invite callbacks grant rewards and notify
 * objects in the current scene, which they find by name with GameObject.Find and SendMessage.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


/// <summary>
/// Lives for the whole process because Awake calls DontDestroyOnLoad, so its callbacks and static
/// state keep working across scene loads.
/// </summary>
public class Komunikacija : MonoBehaviour {
	/// <summary>
	/// Activated by PodesiJezik once a language is known.
	/// </summary>
	public GameObject xmlObjekat;
	/// <summary>
	/// Activated by UpaliIgru on every launch after the first one that played the intro.
	/// </summary>
	public GameObject loader; 

	public GameObject mikrofonEkran;
	private bool upaliMikrofon;
	/// <summary>
	/// Set by PodesiJezik or UpaliIgru so that the delayed UcitajGlavnuScenuIzUnity does nothing if
	/// startup has already begun.
	/// </summary>
	private bool poceoUcitavanjeScene=false;

	/// <summary>
	/// Holds the session count written by PodesiNaPocetku, which caps at 4.
	/// </summary>
	private int pom;
	public GPlaySkripta saljiSkor;
	/// <summary>
	/// Set when a purchase is requested and cleared when the app resumes.
	/// </summary>
	private bool pozvanInApp = false;

	/// <summary>
	/// Realtime stamps taken when the app pauses and when it resumes.
	/// </summary>
	private	float vremeIzlaska=0;
	private	float vremeVracanja=0;

	/// <summary>
	/// Stays false until Start runs, so OnApplicationPause ignores pauses that happen before
	/// startup.
	/// </summary>
	private bool pauza=false;

	public static Komunikacija komunikacija;

	public Sprite[] RandomSplashArray;
	public Sprite ActiveSplashSprite;
	private bool initialSetupOfSprite = true;

	public static bool callInterstitialOnLeaderBoardResume=false;

	/// <summary>
	/// Each construction overwrites the static komunikacija, so it refers to the most recently
	/// constructed instance.
	/// </summary>
	public Komunikacija(){
		komunikacija = this;
	}
	/// <summary>
	/// Written only by ProverioNet, and forced to true in test mode.
	/// </summary>
	public static bool ImaNet = true;
	/// <summary>
	/// Tracks whether the interstitial is showing, based on the ChartboostPrikazan and
	/// ChartboostSklonjen callbacks.
	/// </summary>
	public static bool Chartboost=false;
	/// <summary>
	/// Mirrors the NotificationOn preference and is refreshed by ProveraDozvola.
	/// </summary>
	public static bool notifDozvojene=true;
	public static bool moguNotifikacije=true; //da ne bismo pozivali greske kad dodje nesto iz eclipse a nije bilo one forme koja ocekuje
	public static int dobitakVideo = 100; 
	/// <summary>
	/// Written by ProverioVideoReklame and always false for players whose prefs hold KupioIgru.
	/// </summary>
	public static bool imaVideoReklame=false; 
	public static bool upaliVolumeEkran=false; //da li zelimo da zaglusimo muziku zbog volume osztita
	/// <summary>
	/// Set to true by PustiVideoReklame and UgasiZvukZaVideoReklame, and set to false by
	/// UpaliZvukZaVideoReklame and OdgledaoVideoReklame.
	/// </summary>
	public static bool blokirajSlusanjeZbogVidea=false; //da bismo ugasili sve zvukove kada je video reklama na
	public static bool updateDostupan=false; //da bude glasno kada je dostupan update

	/// <summary>
	/// Follows the latest OnReadyForRecording value.
	/// </summary>
	public static bool everyPlaySpreman=false; 

	public static List<int> listOfNotShownShownSelfieCharacters = new List<int>(); 

	public static bool mozeDisable=true; 

	public static bool upaliMikrofonGlavnaScena=false; 

	public static bool prikaziSpecial=false; 

	public static bool test=false; 

	public static bool notifTest=false; 

	/// <summary>
	/// Makes sure PokrenutUnity is sent to the activity only once per process, even though the main
	/// scene can load many times.
	/// </summary>
	public static bool inicijalnoProsao=false; 

	// Packages of the sister games that the promo bubbles offer; the bubbles open the same ids in the store.
	public static string mashaAppName="com.example.firstapp"; 
	public static string dogAppName="com.example.secondapp"; 
	public static string emmaAppName="com.example.thirdapp"; 
	public static string oscarAppName="com.example.fourthapp"; 

	
	/// <summary>
	/// The flag changes in both directions, but EveryPlayKontrola is asked to refresh only when
	/// recording becomes available. DontRequireReceiver keeps the call quiet if that object has no
	/// handler.
	/// </summary>
	public void OnReadyForRecording(bool enabled){
		if (enabled) {
			everyPlaySpreman=true;
			if(GameObject.Find("EveryPlayKontrola")!=null){
				GameObject.Find("EveryPlayKontrola").SendMessage("OsveziStanjeEveryPlay", SendMessageOptions.DontRequireReceiver);
			}
		}else{
			everyPlaySpreman=false; 
		}
	}

	public void ChartboostPrikazan(string pom){
		Chartboost=true; 
	}
	public void ChartboostSklonjen(string pom){
		Chartboost=false; 
	}
	
	
	/// <summary>
	/// Only asks the activity to close the ad; the Chartboost flag is cleared later, when
	/// ChartboostSklonjen arrives.
	/// </summary>
	public void SkloniChartboost(){
		Debug.Log ("Skloni ChartBoost iz Unitija");
		PozoviEclipse ("SkloniChartboost", "ss");
	}

	void Awake(){
		DontDestroyOnLoad (gameObject);

	}

	


	/// <summary>
	/// The native-ad path is prepared first. After that come the test reset, the random chest flag,
	/// the video counter reset and cancelling notifications, and then the delayed scene load.
	/// </summary>
	void Start(){
		PodesiPutanjeZaNativeAd();

		// Test mode wipes every preference, so the first-run defaults in PodesiNaPocetku are
		// written again on every launch.
		if (test) {
			ImaNet=true; 
			PlayerPrefs.DeleteAll(); 
		}

		// Random.Range over integers returns 0 to 99, so values 0 to 49 store IzborKovcega and 50
		// to 99 remove it, an even split across launches.
		int pom = UnityEngine.Random.Range (0, 100);
		if (pom < 50) {
			PlayerPrefs.SetString("IzborKovcega","sss");
		} else {
			PlayerPrefs.DeleteKey("IzborKovcega"); 
		}


		// Clearing the count here means brojOdgledanihVidea counts only the videos watched since
		// the latest launch.
		PlayerPrefs.DeleteKey ("brojOdgledanihVidea"); 
		OtkaziNotifikacije(); 

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// From this point OnApplicationPause starts recording pause and resume events.
		pauza = true; 
		// Fallback start: if nothing has begun loading within 3 seconds, UcitajGlavnuScenuIzUnity
		// starts the game itself.
		Invoke ("UcitajGlavnuScenuIzUnity",3.00f); 
	}




	/// <summary>
	/// Fires for either main scene index, small or large, but only the first load in a process
	/// notifies the activity.
	/// </summary>
	void OnLevelWasLoaded(int level){
		if (level==PozicijePandePoSobama.indeksGlavneSceneMali|| level== PozicijePandePoSobama.indeksGlavneSceneVeliki) {
			if (!inicijalnoProsao) {
				inicijalnoProsao = true; 
				Debug.LogWarning ("OtvorioGlavnuScenu"); 
				PozoviEclipse ("PokrenutUnity", "ssss"); 
			}
		}
	}

	/// <summary>
	/// Uses Engleski only when no language is stored yet. It passes "sadsa" to UpaliIgru, which is
	/// not "pali", so the volume screen stays off on this path.
	/// </summary>
	private void UcitajGlavnuScenuIzUnity(){
		if (!poceoUcitavanjeScene) {
			PodesiJezik ("Engleski");
			UpaliIgru ("sadsa"); 
		}

	}

	//---------------ECLIPSE----------------
	public void PodesiJezik(string jezik){
		// Marks startup as begun so the delayed fallback skips.
		poceoUcitavanjeScene=true; 
		Debug.Log("***************** PODESSAVAM JEZIK IZ ECLIPSA *************** "+ jezik);
		// An existing language choice is kept; the argument is stored only when the key is absent.
		if (!PlayerPrefs.HasKey ("jezik")) {
			PlayerPrefs.SetString("jezik" , jezik);
		}
		xmlObjekat.SetActive(true); 
	}

	/// <summary>
	/// PodesiNaPocetku runs first, so Sesija here already holds the incremented value. With "pali",
	/// the first session stores Sesija = 1 and keeps the volume screen off, while any later session
	/// (2 to 4) turns it on.
	/// </summary>
	public void UpaliIgru(string pom){
		poceoUcitavanjeScene=true; 

		moguNotifikacije=true; 
		PodesiNaPocetku (); 
		upaliVolumeEkran = false; 
		if (pom == "pali") {
		if(PlayerPrefs.GetInt("Sesija")!=1){
					upaliVolumeEkran=true; 
		}else{
						upaliVolumeEkran=false; 
		}
		}else{
		upaliVolumeEkran=false; 
		}
		// On the very first launch the key is written before the intro loads, so the intro plays
		// only once. Level 12 loads with level 17 queued through MedjuScenaLoader.
		if (!PlayerPrefs.HasKey ("tutorijal111")) {
			Debug.Log("***************** PALIM INTRO IZ ECLIPSA***************");
			PlayerPrefs.SetString("tutorijal111" , "sss");
			MedjuScenaLoader.sceneForLoadMedjuscena= 17;
			Application.LoadLevel(12);
		} else {
			Debug.Log("***************** PALIM LOADER IZ ECLIPSA***************");
			loader.SetActive(true);
		}
	}

	/// <summary>
	/// Sesija saturates at 4. For example, 0 becomes 1, 3 becomes 4, and 4 stays 4, so stored
	/// values stay between 1 and 4 after the first call.
	/// </summary>
	private void PodesiNaPocetku(){
		Debug.Log("***************** PODESSAVAM NA POCETKU ***************");
		int pom = PlayerPrefs.GetInt ("Sesija", 0);
		this.pom = pom; 
		if (pom != 4) {
			this.pom = pom + 1;
		}
		PlayerPrefs.SetInt ("Sesija", this.pom); 

		// The PrviPut key gates the defaults, so they are written only once per install, unless
		// test mode wiped the prefs.
		if (!PlayerPrefs.HasKey ("PrviPut")) {
			PlayerPrefs.SetString ("PrviPut", "sad");
			PlayerPrefs.SetInt("VelicinaPande",1); 
			PlayerPrefs.SetInt("TrenutniLevel",1); 
			PlayerPrefs.SetInt("MuzikaOn",1); 
			// Four item counts start at zero except the third slot, which starts at 1. KupioInApp
			// later adds to the same array.
			int[] pocetneKolicine= new int[]{0,0,1,0};
			PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions",pocetneKolicine); 
			if(!test){
			PlayerPrefs.SetInt("brojKoina",500); 
			}else{
				PlayerPrefs.SetInt("brojKoina",10000); 
			}
			PlayerPrefs.SetInt("NotificationOn",1); 
			PlayerPrefs.SetString ("OstavljenDaSpava", "ne");
		}
		// Network state is refreshed first, then the saved switches are applied, and finally the
		// activity is asked to check installed apps.
		ProveraInterneta ();
		ProveraDozvola ();
		PodesiShopInstalirane();              

		
	}
	
	private void ProveraDozvola(){
		// A missing key defaults to 1, so notifications count as allowed until the player turns
		// them off.
		if (PlayerPrefs.GetInt ("NotificationOn", 1) == 1) {
			notifDozvojene = true; 
		} else {
			notifDozvojene=false; 
		}

		if (PlayerPrefs.GetInt ("MuzikaOn", 1) == 1) {
			AudioListener.volume = 1f;
		} else {
			AudioListener.volume = 0f;
		}
		// WidgetOn defaults to 2, not 1, so with no stored value the chat head is switched off.
		if (PlayerPrefs.GetInt ("WidgetOn", 2) == 1) {
			PodesiChatHead("UpaliHead"); 
		} else {
			PodesiChatHead("UgasiHead"); 
		}
	}

	public void PodesiChatHead(string arg){
				Debug.Log("Podesavanje ChatHead "+ arg );
					PozoviEclipse ("PodesiChatHead", arg);
		}
	/// <summary>
	/// Maps the platform reachability to the same "ima" and "nema" strings that ProverioNet
	/// accepts.
	/// </summary>
	public void ProveraInterneta(){
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			Debug.Log ("____________  NEMA INTERNET _______________");
			ProverioNet("nema"); 
		} else {
			Debug.Log ("____________  IMA INTERNET _______________");
			ProverioNet("ima"); 
		}
	}

	/// <summary>
	/// Any argument other than "ima", including null, sets ImaNet to false.
	/// </summary>
	public void ProverioNet(string arg){
		if (arg == "ima") {
			ImaNet=true;
			Debug.Log(" IMA INTERNET ");
		} else {
			ImaNet=false;
			Debug.Log(" NEMA INTERNET ");
		}
	}

	public void Toastuj(string arg){
		PozoviEclipse("ToastujPoruku", arg); 
	}

	public void OsveziGaleriju(string arg){
		PozoviEclipse ("OsveziGaleriju", arg); 

	}
	
	/// <summary>
	/// Nothing is requested once BlokirajReklame exists, which the full-game purchase sets.
	/// Otherwise moguNotifikacije is cleared before the request.
	/// </summary>
	public void Reklame(string arg){
		Debug.Log ("Reklame iz Unitija sa arg: "+arg);
		if (!PlayerPrefs.HasKey ("BlokirajReklame")) {
		    Debug.Log ("Reklame iz Unitija sa arg: "+arg);
			moguNotifikacije=false; 
			PozoviEclipse ("Reklame", arg); 
		}
	}
	

	/// <summary>
	/// Writes one int pref per package, each keyed by its name in CestitkaDijalog2's list and
	/// paired by index. The incoming array must be at least as long as that list, or indexing
	/// throws.
	/// </summary>
	public void VratiInstaliraneZaSpecialOfferDijaloge(int[] instaliraneAplikacijeNiz){

		for (int i=0; i<CestitkaDijalog2.listOfSpecialOfferDialogAppsPackages.Length; i++) {
			PlayerPrefs.SetInt(CestitkaDijalog2.listOfSpecialOfferDialogAppsPackages[i], instaliraneAplikacijeNiz[i]); 
		}

	}
	public void PodesiShopInstalirane(){
		PozoviEclipse ("ProveriInstaliraneAplikacije", "sss"); 
	}
	/// <summary>
	/// Matching is exact and case-sensitive, so Facebook and Twitter are capitalised while the
	/// other four are lowercase. Unknown names change nothing.
	/// </summary>
	public void PodesavamAkoNemaInstalirane(string arg){
		if (arg == "Facebook") {
			PlayerPrefs.DeleteKey ("ImaFacebook"); 
		} else if (arg == "Twitter") {
			PlayerPrefs.DeleteKey ("ImaTwitter");
		} else if (arg == "vkontakte") {
			PlayerPrefs.DeleteKey ("ImaVK");
		} else if (arg == "youtube") {
			PlayerPrefs.DeleteKey ("ImaYoutube");
		} else if (arg == "instagram") {
			PlayerPrefs.DeleteKey ("ImaInstagram");
		} else if (arg == "tumblr") {
			PlayerPrefs.DeleteKey ("ImaTumblr");
		}
	}

	/// <summary>
	/// Marks the app as present using the same keys that PodesavamAkoNemaInstalirane deletes.
	/// </summary>
	public void PodesavamAkoImaInstalirane(string arg){
		if (arg == "Facebook") {
			PlayerPrefs.SetString ("ImaFacebook", "sadsad"); 
		} else if (arg == "Twitter") {
			PlayerPrefs.SetString ("ImaTwitter", "sadsad");
		} else if (arg == "vkontakte") {
			PlayerPrefs.SetString ("ImaVK", "sadsad");
		} else if (arg == "youtube") {
			PlayerPrefs.SetString ("ImaYoutube", "sadsad");
		} else if (arg == "instagram") {
			PlayerPrefs.SetString ("ImaInstagram", "sadsad");
		} else if (arg == "tumblr") {
			PlayerPrefs.SetString ("ImaTumblr", "sadsad");
		}
	}

	/// <summary>
	/// Ignores its argument and only tells the coin shop screen to refresh its buttons, if that
	/// screen exists.
	/// </summary>
	public void PodesiIkoniceNakonProvere(string arg){
		if (GameObject.Find ("6ShopZaCoinsEkran") != null) {
			GameObject.Find ("6ShopZaCoinsEkran").SendMessage ("PodesiDugmicePosleProvere");
		}
	}
	/// <summary>
	/// Sends the stored language, or Engleski if none is stored.
	/// </summary>
	public void PozoviFaq(){
		PozoviEclipse ("CallFAQ", PlayerPrefs.GetString ("jezik", "Engleski")); 
	}
	
	/// <summary>
	/// Calls the activity directly because it passes a second argument, the language, which
	/// PozoviEclipse cannot.
	/// </summary>
	public void RazneFunkcije(string arg){
		moguNotifikacije=false; 
		using(AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("RazneFunkcije",arg, PlayerPrefs.GetString ("jezik", "Engleski")); //poziva funkciju u eclipse										
			}
		}
	}
	
	/// <summary>
	/// Once KupioIgru exists the activity is never asked; the result is set locally to "nema".
	/// </summary>
	public void ProveriVideoReklame(string arg){

		if (!PlayerPrefs.HasKey ("KupioIgru")) {
			Debug.Log("Proveravam video reklame "+arg);
			PozoviEclipse("ProveraVideoReklama", arg); 
		} else {
			ProverioVideoReklame("nema"); 
		}

	}
	
	public void ProverioVideoReklame(string arg){
		if (arg == "ima") {
			imaVideoReklame=true; 
		} else {
			imaVideoReklame=false; 
		}
	}

	/// <summary>
	/// The sound block is raised before the request so other scripts can see it while the video
	/// plays.
	/// </summary>
	public void PustiVideoReklame(string arg){
		moguNotifikacije=false; 
		blokirajSlusanjeZbogVidea = true; 
		PozoviEclipse ("PustiVideoReklame", arg); 
	}

	/// <summary>
	/// Sound is muted only when SettingsEkran.muzika is on. UpaliZvukZaVideoReklame makes the same
	/// check, so a player who turned music off never gets the volume restored to 1 by these calls.
	/// </summary>
	public void UgasiZvukZaVideoReklame(string arg){
		blokirajSlusanjeZbogVidea=true; 
		if (SettingsEkran.muzika) {
			AudioListener.volume=0f; 
		}     
	}

	public void UpaliZvukZaVideoReklame(string arg){
		blokirajSlusanjeZbogVidea=false; 
		if (SettingsEkran.muzika) {
			AudioListener.volume=1f; 
		}

	}


	/// <summary>
	/// The reward is routed by the index of the loaded scene. On a main scene the video counter is
	/// incremented and a reward dialog opens. Levels 9, 5, 3, 8, 6, 15 and 16 each message their
	/// own controller object. Any other index only clears the sound block.
	/// </summary>
	public void OdgledaoVideoReklame(string arg){
		blokirajSlusanjeZbogVidea=false; 

				if (Application.loadedLevel == PozicijePandePoSobama.indeksGlavneSceneMali || Application.loadedLevel == PozicijePandePoSobama.indeksGlavneSceneVeliki) { 
					// For example, a stored count of 2 becomes 3. Start resets this count each
					// launch.
					int pom = PlayerPrefs.GetInt("brojOdgledanihVidea",0); 
						pom++; 
					PlayerPrefs.SetInt("brojOdgledanihVidea",pom); 
					if(GameObject.Find("KontrolaProtokaKrozEkrane")!=null){
						GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("UpaliRewardDijalog", "Video");// dodeljuje bodove nakon gledanja video reklame
					}

					if(GameObject.Find("0.DnevnaSoba2D")!=null){
						GameObject.Find("0.DnevnaSoba2D").SendMessage("ProveriBrojPrikazanihKovcega");
					}

				} else if (Application.loadedLevel == 9) { //majmuni
						if (GameObject.Find ("EkraniMajmuni") != null) {
							GameObject.Find("EkraniMajmuni").SendMessage("OdgledaoVideoMajmuni");
						}
				
				} else if (Application.loadedLevel == 5) { //spajk
						if (GameObject.Find ("SveRibe") != null) {
							GameObject.Find("SveRibe").SendMessage("OdgledaoVideoSpikes");
						}
	
				} else if (Application.loadedLevel == 3) { //flappy
						if (GameObject.Find ("Kontrola") != null) {
							GameObject.Find("Kontrola").SendMessage("OdgledaoFlappyVideo");
						}
				
				} else if (Application.loadedLevel == 8) { //jump
						if (GameObject.Find ("kobeGlavni") != null) {
							GameObject.Find("kobeGlavni").SendMessage("Ozivi");
						}
	
				} else if (Application.loadedLevel == 6) { //snakes
						if (GameObject.Find ("KontrolaProtokaKrozEkraneZmija") != null) {
							GameObject.Find("KontrolaProtokaKrozEkraneZmija").SendMessage("Ozivi");
						}
	
				}else if (Application.loadedLevel == 15) { //chicken game
					if (GameObject.Find ("3ReviveDialogChickenLevel") != null) {
						GameObject.Find("3ReviveDialogChickenLevel").SendMessage("VideoCompleted","sss");
					}
				}else if(Application.loadedLevel == 16){ //coloring page scene
					if(GameObject.Find ("CommunicationColoringPages")!=null){
						GameObject.Find("CommunicationColoringPages").SendMessage("VideoWatchReaward", "sss");
					}
				}
				
	}
	
	public void OnemoguciResume(){
		moguNotifikacije=false;
		PozoviEclipse ("OnemoguciResume", "sss");
	}
	
	
	/// <summary>
	/// The argument is passed through unchanged; VracaNakonProvere later carries a result back to
	/// the mini-games screen.
	/// </summary>
	public void ProveriDownload(string arg){
		
		PozoviEclipse ("ProveriDownload", arg);
		
	}
	
	public void ProveriDownloadObican(){
		
		PozoviEclipse ("ProveriDownloadObican", "sss");
		
	}
	
	public void VratiNakonProvere(){
		PozoviEclipse ("VratiNakonProvere", "sadsa");
	}
	
	public void VracaNakonProvere(string arg){
		if (GameObject.Find ("4MiniGamesEkran") != null) {
			GameObject.Find ("4MiniGamesEkran").GetComponent<MiniGamesEkran> ().ProverioDonwload (arg);
		} 
	}
	
	/// <summary>
	/// Each mini game publishes to a fixed board index, from 0 (Smash) to 7, through
	/// saljiSkor.PublishScore. Those indices must stay in step with whatever GPlaySkripta expects.
	/// </summary>
	public void ScoreZaSmash(int arg){					
		Debug.Log ("SkorZaSmash: "+arg.ToString()); 
		int brojIgre=0; 
		saljiSkor.PublishScore(brojIgre, arg); 
	}
	public void ScoreZaFlappy(int arg){ 
		Debug.Log ("ScoreZaFlappy: "+arg.ToString()); 
		int brojIgre=1; 
		saljiSkor.PublishScore(brojIgre, arg); 
	}

	public void ScoreZaSpikes(int arg){	
		
		Debug.Log ("ScoreZaSpikes: "+arg.ToString()); 
		int brojIgre=2; 
		saljiSkor.PublishScore(brojIgre, arg); 
	}
	public void ScoreZaSnakes(int arg){
		Debug.Log ("ScoreZaSnakes: "+arg.ToString()); 
		int brojIgre=3; 
		saljiSkor.PublishScore(brojIgre, arg); 
	} 
	public void ScoreZaWatchOut(int arg){ 

		Debug.Log ("ScoreZaWatchOut: "+arg.ToString()); 
		int brojIgre=4; 
		saljiSkor.PublishScore(brojIgre, arg); 
	}
	public void ScoreZaJump(int arg){	
		
		Debug.Log ("ScoreZaJump: "+arg.ToString()); 
		int brojIgre=5; 
		saljiSkor.PublishScore(brojIgre, arg); 
	}
	public void ScoreZaMajmune(int arg){	
		Debug.Log ("ScoreZaMajmune: "+arg.ToString()); 
		int brojIgre=6; 
		saljiSkor.PublishScore(brojIgre, arg); 
	}

	
	public void ScoreZaChicken(int arg){
		Debug.Log ("ScoreZaCatchTheDog: "+arg.ToString()); 
		int brojIgre=7; 
		saljiSkor.PublishScore(brojIgre, arg); 
	}
	    
	
	
	/// <summary>
	/// GetInt returns 0 when the key is missing, so the first invite stores 1. The fifth invite
	/// sets Invite once, and every invite passes 100 to CoinsKontroler.IzmeniStanjeCoina.
	/// </summary>
	public void Invajtovao (string pom){ //kad je uspesno invajtovao korisnik
		int br = PlayerPrefs.GetInt ("brojacInvajtova"); //koliko puta je invajtovao
		br++;
		PlayerPrefs.SetInt ("brojacInvajtova", br);
		if (br == 5) {
						PlayerPrefs.SetString ("Invite", "ss");
		}
		CoinsKontroler.IzmeniStanjeCoina (100); 

	}
	
	public void InstagramShareSlike(string arg){ //salje sliku image path na instagram
		moguNotifikacije=false; 
		PozoviEclipse ("ShareSlikeIN", arg); 
	}
	

	/// <summary>
	/// Calls the activity directly because the language is passed as a second argument.
	/// </summary>
	public void TwitterShareSlike(string arg){ //salje sliku image path na twitter
		moguNotifikacije=false; 
		using(AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("ShareSlikeTW",arg, PlayerPrefs.GetString ("jezik", "Engleski")); //poziva funkciju u eclipse
			}
		}
	}
	
	public void FaceShareSlike(string arg){ //salje sliku image path na facebook
		moguNotifikacije=false; 
		PozoviEclipse ("ShareSlikeFB", arg); 
	}
	
	/// <summary>
	/// Calls the activity directly, like TwitterShareSlike, to pass the language as well.
	/// </summary>
	public void TumbrlShareSlike(string arg){ //salje sliku image path na tumblr
		moguNotifikacije=false; 
		using(AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("TumbrlShareSlike",arg , PlayerPrefs.GetString ("jezik", "Engleski")); //poziva funkciju u eclipse
			}
		}
	}

	public void DefaultShareSlike(string arg){ //salje sliku image path na default share dijalog
		moguNotifikacije=false; 
		PozoviEclipse ("DefaultShareSlike", arg); 
	}
	
	
	/// <summary>
	/// The GoogleInvite flag is stored whatever scene is loaded, but a reward is triggered only on
	/// a main scene or on level 16.
	/// </summary>
	public void UspesanGoogleInvite(string arg){ //kad je uspesno invajtovao korisnik
		PlayerPrefs.SetString ("GoogleInvite", "sss");
		if (Application.loadedLevel == PozicijePandePoSobama.indeksGlavneSceneMali || Application.loadedLevel == PozicijePandePoSobama.indeksGlavneSceneVeliki) { 
			if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
				GameObject.Find ("KontrolaProtokaKrozEkrane").SendMessage ("UpaliRewardDijalog", "Invite");
			}
		}else if (Application.loadedLevel == 16) {
			if (GameObject.Find ("CommunicationColoringPages") != null) {
				GameObject.Find ("CommunicationColoringPages").SendMessage ("VideoWatchReaward", "sss");
			}
		}
	}
	
	
	public void ProveriUpdate(){
	}
		
	public void ProverioUpdate(){
		if( GameObject.Find("SofrwareCheck")!=null){
			GameObject.Find("SofrwareCheck").SendMessage("ImaUpdate"); 
		}
	}
	/// <summary>
	/// Logs the event locally and then forwards its name to the activity.
	/// </summary>
	public void LogujFlurryDogadjaj(string dog){
		Debug.Log ("flurry iz Unity: "+dog); 
		using(AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("LogujFlurryDogadjaj",dog); //poziva funkciju u eclipse
			}
		}	
	}

	public void UcitajReklameMiniIgrice(string arg){
	}
	/// <summary>
	/// A null or empty price leaves the previously stored text in place.
	/// </summary>
	public void CenaPileOFCoinsText(string cena){
		if (!string.IsNullOrEmpty (cena)) {
						PlayerPrefs.SetString ("CenaPileOFCoins", cena);
				}
	}

	public void CenaChestOfCoinsText(string cena){
		if (!string.IsNullOrEmpty (cena)) {
			PlayerPrefs.SetString ("CenaChestOfCoins", cena);
				}
	}

	public void CenaDoubleCoinsText(string cena){
		if (!string.IsNullOrEmpty (cena)) {
			PlayerPrefs.SetString ("CenaDoubleCoins", cena);				}
	}

	public void CenaFullGameText(string cena){
		if (!string.IsNullOrEmpty (cena)) {
						PlayerPrefs.SetString ("CenaFullGame", cena);
				}
	}

	public void CenaSpecial(string cena){
		if (!string.IsNullOrEmpty (cena)) {
			PlayerPrefs.SetString ("CenaSpecialGame", cena);
				}
		}

	/// <summary>
	/// Both coin packs go to the same consumable method and are told apart by the product name. An
	/// unknown product sends nothing but still sets pozvanInApp.
	/// </summary>
	public void InAppKupovina(string arg){
		pozvanInApp = true; 
		if (arg == "InAppSpecialOffer") {
			PozoviEclipse("SpecialOffer" , arg); 
		} else if (arg == "InAppFullGame") {
					PozoviEclipse ("BuyFullGame", arg);
		} else if (arg == "PileOfCoins") {
			PozoviEclipse ("KupiConsumableInApp", arg); 
		} else if (arg == "ChestOfCoins") {
			PozoviEclipse ("KupiConsumableInApp", arg); 
		}else if (arg == "DoubleCoins") {
			PozoviEclipse ("BuyDoubleCoins", arg); 
		} 
	}

	/// <summary>
	/// PileOfCoins passes 1000 coins and ChestOfCoins 5000. On level 16 the counter is refreshed
	/// through ScreensControl, which returns to screen 0; on any other level
	/// KontrolaProtokaKrozEkrane gets false. Any unrecognised product falls through to the
	/// full-game branch.
	/// </summary>
	public void KupioInApp(string arg){
		if (arg == "PileOfCoins") {
			if(Application.loadedLevel != 16) {
				CoinsKontroler.IzmeniStanjeCoina (1000);
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").SendMessage ("OsveziPosleKupovine",false);
				}
			}else{
				CoinsKontroler.IzmeniStanjeCoina (1000);
				if (GameObject.Find ("Screens") != null) {
					GameObject.Find ("Screens").GetComponent<ScreensControl>().OsveziBrojCoina();
				}
				if (GameObject.Find ("Screens") != null) {
					GameObject.Find ("Screens").GetComponent<ScreensControl>().EnableScreen(0);
				}
			}
		}else if (arg == "ChestOfCoins") {
			if(Application.loadedLevel != 16) {
				CoinsKontroler.IzmeniStanjeCoina (5000);
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").SendMessage ("OsveziPosleKupovine",false);
				}
			}else{
				CoinsKontroler.IzmeniStanjeCoina (5000);
				if (GameObject.Find ("Screens") != null) {
					GameObject.Find ("Screens").GetComponent<ScreensControl>().OsveziBrojCoina();
				}
				if (GameObject.Find ("Screens") != null) {
					GameObject.Find ("Screens").GetComponent<ScreensControl>().EnableScreen(0);
				}
			}
		}else if (arg == "DoubleCoins") {
			// This flag is all the double-coins purchase stores; on level 16 nothing else happens.
			PlayerPrefs.SetString ("DoubleCoins", "sss");
			if(Application.loadedLevel != 16) {
				if (GameObject.Find ("KontrolaProtokaKrozEkrane") != null) {
					GameObject.Find ("KontrolaProtokaKrozEkrane").SendMessage ("OsveziPosleKupovine",false);
				}
			}else{
			}
		}else{
			// The KupioIgru guard makes a repeated full-game callback grant nothing a second time.
			if (!PlayerPrefs.HasKey ("KupioIgru")) {
				PlayerPrefs.SetString ("BlokirajReklame", "sad");
				PlayerPrefs.SetString ("KupioIgru", "sss");
				PlayerPrefs.SetString ("KupioIgruSpecial", "sss");
				Debug.Log("Zavrsio Kupovina Unity FULL GAME ") ;

				int[] pom2= new int[4];
				int[] prethodno=new int[4]; 
				// The four-slot array is read with a default of 0, and 200 is added to the third
				// slot. For example, the first-run array [0,0,1,0] becomes [0,0,201,0].
				prethodno = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions",0,4); //uzimam prethodno stanje pa dodajem na njega
				pom2[0]=prethodno[0];
				pom2[1]=prethodno[1];
				pom2[2]=200+prethodno[2]; 
				pom2[3]=prethodno[3];

				PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions",pom2); 


				// Each item is stored twice, once under a bought key and once under a new key,
				// using the same numeric suffix.
				PlayerPrefs.SetString("OutfitiKupljene"+5.ToString(),"aaa"); 
				PlayerPrefs.SetString("OutfitiKupljene"+8.ToString(),"aaa"); 
				PlayerPrefs.SetString("OutfitiKupljene"+11.ToString(),"aaa"); 
				PlayerPrefs.SetString("OutfitiKupljene"+13.ToString(),"aaa");
				PlayerPrefs.SetString("OutfitiKupljene"+18.ToString(),"aaa");
				PlayerPrefs.SetString("OutfitiNove"+5.ToString(),"aaa"); 
				PlayerPrefs.SetString("OutfitiNove"+8.ToString(),"aaa"); 
				PlayerPrefs.SetString("OutfitiNove"+11.ToString(),"aaa"); 
				PlayerPrefs.SetString("OutfitiNove"+13.ToString(),"aaa");
				PlayerPrefs.SetString("OutfitiNove"+18.ToString(),"aaa");

				PlayerPrefs.SetString("KapeKupljene"+2.ToString(),"aaa");
				PlayerPrefs.SetString("KapeKupljene"+10.ToString(),"aaa"); 
				PlayerPrefs.SetString("KapeKupljene"+14.ToString(),"aaa");
				PlayerPrefs.SetString("KapeKupljene"+17.ToString(),"aaa");
				PlayerPrefs.SetString("KapeNove"+2.ToString(),"aaa");
				PlayerPrefs.SetString("KapeNove"+10.ToString(),"aaa"); 
				PlayerPrefs.SetString("KapeNove"+14.ToString(),"aaa");
				PlayerPrefs.SetString("KapeNove"+17.ToString(),"aaa");
				
				PlayerPrefs.SetString("BradeBrkoviKupljene"+4.ToString(),"aaa");
				PlayerPrefs.SetString("BradeBrkoviKupljene"+8.ToString(),"aaa");
				PlayerPrefs.SetString("BradeBrkoviKupljene"+11.ToString(),"aaa");
				PlayerPrefs.SetString("BradeBrkoviKupljene"+14.ToString(),"aaa");
				PlayerPrefs.SetString("BradeBrkoviNove"+4.ToString(),"aaa");
				PlayerPrefs.SetString("BradeBrkoviNove"+8.ToString(),"aaa");
				PlayerPrefs.SetString("BradeBrkoviNove"+11.ToString(),"aaa");
				PlayerPrefs.SetString("BradeBrkoviNove"+14.ToString(),"aaa");
				
				PlayerPrefs.SetString("NaocareKupljene"+3.ToString(),"aaa");
				PlayerPrefs.SetString("NaocareKupljene"+8.ToString(),"aaa");
				PlayerPrefs.SetString("NaocareKupljene"+13.ToString(),"aaa");
				PlayerPrefs.SetString("NaocareNove"+3.ToString(),"aaa");
				PlayerPrefs.SetString("NaocareNove"+8.ToString(),"aaa");
				PlayerPrefs.SetString("NaocareNove"+13.ToString(),"aaa");

				PlayerPrefs.SetString("OdeloKupljeno"+1.ToString(),"aaa");
				PlayerPrefs.SetString("OdeloKupljeno"+3.ToString(),"aaa");
				PlayerPrefs.SetString("OdeloKupljeno"+8.ToString(),"aaa");
				PlayerPrefs.SetString("OdeloKupljeno"+15.ToString(),"aaa");
				PlayerPrefs.SetString("OdelaNovi"+1.ToString(),"aaa");
				PlayerPrefs.SetString("OdelaNovi"+3.ToString(),"aaa");
				PlayerPrefs.SetString("OdelaNovi"+8.ToString(),"aaa");			
				PlayerPrefs.SetString("OdelaNovi"+15.ToString(),"aaa");

				// Passes 20000 to CoinsKontroler.IzmeniStanjeCoina. Outside level 16 it sends true
				// to OsveziPosleKupovine, while the coin packs send false.
				if(Application.loadedLevel != 16) {
						CoinsKontroler.IzmeniStanjeCoina(20000); 
					if(GameObject.Find("KontrolaProtokaKrozEkrane")!=null){
						GameObject.Find("KontrolaProtokaKrozEkrane").SendMessage("OsveziPosleKupovine", true );
					}
				}else{
					CoinsKontroler.IzmeniStanjeCoina (20000);
					if (GameObject.Find ("Screens") != null) {
						GameObject.Find ("Screens").GetComponent<ScreensControl>().OsveziBrojCoina();
					}
					if (GameObject.Find ("Screens") != null) {
						GameObject.Find ("Screens").GetComponent<ScreensControl>().EnableScreen(0);
					}
				}
			}
		}
	}

	public void OtvoriExternuIgru(string igra){ 
		using(AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("OtvoriExternuIgru", igra);
			}
		}
	}
	
	
	private void UpaliBanner (string arg){ 
		PozoviEclipse ("UpaliBanner", arg); 
	}
	
	/// <summary>
	/// Looks up the current activity and calls the named Java method with one string. The using
	/// blocks release both Java references after every call.
	/// </summary>
	private void PozoviEclipse(string imeFunkcije, string parametar){ //poziva funkciju u eclipse
		using(AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call(imeFunkcije,parametar); //poziva funkciju u eclipse                                                                                                                                                             
			}
		}
	}

	public void OtkaziNotifikacije(){
		PozoviEclipse("BrisiSveNotifikacije","sss" ); 
	}


	/// <summary>
	/// Does nothing until Start has set pauza. A pause records the time. On resume the network and
	/// installed apps are checked again, the purchase flag is cleared, and sound is restored
	/// through UpaliZvukZaVideoReklame, which also lifts the video sound block.
	/// </summary>
	void OnApplicationPause (bool arg){
		if(pauza){ 
			if (arg) {
				vremeIzlaska=Time.realtimeSinceStartup;
			}
			if (!arg) {
				ProveraInterneta();
				PodesiShopInstalirane();
				vremeVracanja=Time.realtimeSinceStartup;
				float tempInt= vremeVracanja-vremeIzlaska; 
				pozvanInApp=false; 

					UpaliZvukZaVideoReklame("asdas");
			}

		}
	}



		/// <summary>
		/// Returns true only when the package manager gives a launch intent for the bundle id. An
		/// exception during the lookup is logged and ends in false, because the intent stays null.
		/// </summary>
		public bool IsAppInstalled(string bundleID) {

					AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
					AndroidJavaObject packManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
					Debug.Log(" ********LaunchOtherApp ");
							AndroidJavaObject launchIntent = null;
			
							try {
									launchIntent = packManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID);
							} catch (System.Exception e) {
									Debug.Log("exception" + e.Message);
							}
			
							packManager.Dispose();
							currentActivity.Dispose();
							UnityPlayer.Dispose();
							if (launchIntent == null) {
									return false;
							}
							launchIntent.Dispose();

		return true;
		}

	
	/// <summary>
	/// Every native-ad image path is built under the app's persistent data folder.
	/// </summary>
	public static string putanjaDoLogoaDreamingCloud { get { return Application.persistentDataPath + "/NativeAdImage/logo_dreaming.png"; } }
	
	/// <summary>
	/// Creates the folder if needed, writes a PNG encoded from a new 256x256 RGB24 texture, and
	/// passes that path to the activity. Start calls it first.
	/// </summary>
	private void PodesiPutanjeZaNativeAd(){
		
		if (!System.IO.Directory.Exists ((Application.persistentDataPath + "/NativeAdImage"))) {
			System.IO.Directory.CreateDirectory((Application.persistentDataPath + "/NativeAdImage"));
		}
		Texture2D t = new Texture2D (256, 256, TextureFormat.RGB24, false);
		var bytes = t.EncodeToPNG ();
		
		System.IO.File.WriteAllBytes (putanjaDoLogoaDreamingCloud, bytes);
		
		using(AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("SetNativeAdsPathForImages",putanjaDoLogoaDreamingCloud ); 
			}
		}
		Debug.Log ("Steluje putanje na: "+putanjaDoLogoaDreamingCloud); 
	}

	//-------  native Ad 
	public static bool imaNativeAdDreaming=false;
	/// <summary>
	/// Any argument other than "ima" marks the native ad as unavailable.
	/// </summary>
	public void UcitanNativeAdDreamingCloud(string arg){
		if (arg == "ima") {
			imaNativeAdDreaming=true;
		} else {
			imaNativeAdDreaming=false; 
		}
		
	}
	
	public static string adtitleFaceDreaming=string.Empty;
	
	public static string adCalltoActionFaceDreaming="Install now";

	public static string adAdChoiceUrlDreaming=string.Empty; 
	public static string adBodyDreaming=string.Empty; 
	
	public void PodesiAdTitleDreaming(string arg){
		adtitleFaceDreaming = arg;
	}
	public void PodesiCallToActionDreaming(string arg){
		adCalltoActionFaceDreaming = arg;
	}
	public void PodesiAdChoiceUrlDreaming(string arg){
		adAdChoiceUrlDreaming = arg; 
	}
	/// <summary>
	/// Despite its name, this sets adBodyDreaming, the same body text that the other native-ad
	/// fields accompany.
	/// </summary>
	public void PodesiAdBodyTextColoring(string arg){
		adBodyDreaming =arg; 
	}
	
	/// <summary>
	/// The availability flag is cleared before opening, so the ad counts as available again only
	/// after UcitanNativeAdDreamingCloud reports "ima".
	/// </summary>
	public void OtvoriNativeAdDreaming(){
		imaNativeAdDreaming = false; 
		using(AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("OpenNativeDreaming"); //poziva funkciju u eclipse
			}
		}
	}

	public static int indexForSpalsh=0; 
	/// <summary>
	/// The first call on an instance always shows index 0. Later calls pick a random index from 0
	/// to Length minus 1; for example, with 3 sprites the index is 0, 1 or 2. The array must not be
	/// empty, or indexing throws.
	/// </summary>
	public void GenerateAndSetRandomSplash(SpriteRenderer splashRenderer){
		if (initialSetupOfSprite) {
						indexForSpalsh = 0; 
						initialSetupOfSprite = false; 
				} else {
						indexForSpalsh = UnityEngine.Random.Range (0, RandomSplashArray.Length);
				}
		ActiveSplashSprite = RandomSplashArray [indexForSpalsh];
		splashRenderer.sprite = ActiveSplashSprite; 
	}
	

}
