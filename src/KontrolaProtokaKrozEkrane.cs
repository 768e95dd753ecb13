/*
 * Drives navigation between rooms, full-screen panels and dialogs. A room change passes one index
 * to both the 3D and HUD controllers and toggles shared objects. kojaSoba keeps the last main room
 * so UpaliPrethodnuSobu can return to it after a panel or side room. Panels hide all rooms first,
 * while dialogs open on top by index through KontrolaDijaloga. Start picks the first room from
 * static flags and PlayerPrefs keys, then at most one startup dialog, pausing time for most. A
 * stored leave time grants 500 coins after ten or more days away.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ArabicSupport;

public class KontrolaProtokaKrozEkrane : MonoBehaviour
{
	//prekoputi sve sobe - 2d kao i 3d ekrane


	public KontrolaEkrana3D ekrani3d;
	public KontrolaEkranaHUD hudEkrani;
    public KontrolaFullScreenEkrana fullscreenEkrani;


    public KontrolaDijaloga dijalozi;


    public KontrolaAnimacija animacije;
    public KontrolaZvuka kojiZvuk;
    public KontrolaBubbles kontrolaBubbles;

    /// <summary>
    /// Read and cleared in Start, where true opens the mini-games panel instead of a room;
    /// UpaliBojanke also clears it.
    /// </summary>
    public  static bool izMiniIgrica = false;
	public  static bool aktivanBubble = false;

	public GameObject ZajednickoZaSobe;

    public GameObject dodatneAnimacijeDnevnaSoba;

    public GameObject loaderZaPranjeZuba;
	public GameObject loaderZaKupanje;
	public GameObject loaderZaBojanke;

    /// <summary>
    /// Index of the current main room. Only the methods for rooms 0–3 and TeretanaSoba (14) change
    /// it; UpaliDecorSoba*, UpaliDressUpSobu, UpaliKlavirSobu and UpaliSlikanjeKameromSobu leave it
    /// as it was.
    /// </summary>
    public static int kojaSoba;
    /// <summary>
    /// Takes the old kojaSoba each time kojaSoba changes; Start resets it to 0.
    /// </summary>
    public static int prethodnaSoba;

    /// <summary>
    /// Set only by UpaliLevelUpRaste and reset to false in Start.
    /// </summary>
    public static bool RasteSad;
	public static bool toTiredIzMiniGames;
    public static bool paliBojankeIzDekora;

    public GameObject[] ugasiUTeretatni;
    public DugmiciSredina podesiDugmiceDnevna;

    public GameObject discountDugme;
    public GameObject discountDugmeKupatilo;
    public GameObject teretanaSoba;

    public TextMesh rewardText;
    public GameObject[] rewardObjekti;
    public GameObject SpavacaSobaObjekat;

    public LevelKontroler lvlKontroler;

    public static KontrolaProtokaKrozEkrane kontrolaProtokaKrozEkrane = null;

    /// <summary>
    /// Static handle to the most recently constructed instance.
    /// </summary>
    public KontrolaProtokaKrozEkrane()
    {
        kontrolaProtokaKrozEkrane = this;
    }

    void Awake ()
	{
        // On first run writes a marker key, whose presence is all that is checked, and stores the
        // current time, so the first Start measures a gap of zero days.
        if (!PlayerPrefs.HasKey("PrvuiPutPodesiVreme")) {
            PlayerPrefs.SetString("PrvuiPutPodesiVreme", "sss");
            PlayerPrefs.SetString ("StaroVremeIzlaz", DateTime.Now.ToBinary().ToString());
        }
	}



	void Start()
	{
        Komunikacija.mozeDisable = true;

        RasteSad = false;
		aktivanBubble = false;
		toTiredIzMiniGames = false;
        Time.timeScale = 1;
        Screen.orientation = ScreenOrientation.Portrait;
        Komunikacija.moguNotifikacije = true;

        prethodnaSoba = 0;

        // Defaults to level 1 when no level has been saved.
        LevelKontroler.level = PlayerPrefs.GetInt("TrenutniLevel", 1);

       
        DateTime sadasnjeVreme = DateTime.Now;
        // Falls back to the current time when no leave time exists, giving 0 days. The stored
        // value is the DateTime.ToBinary form written in Awake and OnApplicationPause.
        long staroVremeBin = Convert.ToInt64(PlayerPrefs.GetString("StaroVremeIzlaz", DateTime.Now.ToBinary().ToString()));
        DateTime staroVreme = DateTime.FromBinary(staroVremeBin);
        TimeSpan razlikaVreme = sadasnjeVreme.Subtract(staroVreme);
        // The cast truncates: 9.9 days gives 9 and no reward, while 10.2 gives 10. A clock set
        // back gives a negative count, which never reaches the threshold.
        int razlikaDana = (int)razlikaVreme.TotalDays;

        Debug.Log("_______________________Sesija je _______________________" + PlayerPrefs.GetInt("Sesija"));

        Debug.Log("_______________________Da li treba volume ekran_______________________ "+ Komunikacija.upaliVolumeEkran);
        Debug.Log("_______________________Razlika u danima je_______________________ "+ razlikaDana);

        Debug.Log("_______________________Vracam se iz mini igrica_______________________ " + izMiniIgrica);

        // Entry priority: return from mini games, then decor from CommunicationColoringPages, then
        // a saved "OstavljenDaSpava" state, then a pending tooth-brushing or shower key. Only when
        // none applies does it open room 0 with its startup dialog.
        if (izMiniIgrica)
        {
            Resources.UnloadUnusedAssets();
            izMiniIgrica = false;
       
                UpaliMiniGames();
        }
        else if ((CommunicationColoringPages.RoomDecorIzBojanke))
        {

            CommunicationColoringPages.RoomDecorIzBojanke = false;
            UpaliDecorSobuDnevnu();

        }
        else
        {
            if (PlayerPrefs.GetString("OstavljenDaSpava") == "da")
            {
                SpavacaSoba.spavaAvatar = true;
                UpaliSobuSpavacu();
            }
            else if (PlayerPrefs.HasKey("UsaoUSobuZaPranjeZuba"))
            {
                Debug.Log("UsaoUSobuZaPranjeZuba --> pali kupatilo" );
                // Each key is deleted once consumed, so it affects only the next Start after it
                // was set.
                PlayerPrefs.DeleteKey("UsaoUSobuZaPranjeZuba");
                UpaliSobuKupatilo();
            }else if (PlayerPrefs.HasKey("UsaoUSobuZaTusiranje"))
            {
                Debug.Log("UsaoUSobuZaTusiranje --> pali kupatilo");
                PlayerPrefs.DeleteKey("UsaoUSobuZaTusiranje");
                UpaliSobuKupatilo();
            }
            else
            {
                Debug.Log("UpaliSobuDnevnu --> pali Dnevnu");
                UpaliSobuDnevnu();

                // At most one startup dialog: UpaliMikrofonEkranIOS, then the reward for 10+ days,
                // then the rate dialog on session 4, then the volume dialog once, then the update
                // dialog. All but the update dialog set Time.timeScale to 0, which UgasiDijaloge
                // restores.
                if (Komunikacija.upaliMikrofonGlavnaScena)
                {
                    UpaliMikrofonEkranIOS();
                    Time.timeScale = 0;
                }
                else  if (razlikaDana >=10)
                {

                    UpaliRewardDijalog("notif");
                    Time.timeScale = 0;
                }

                else if (PlayerPrefs.GetInt("Sesija") == 4)
                {
                    UpaliRate1Dijalog();
                    // Moving the session to 5 stops this branch from matching again.
                    PlayerPrefs.SetInt("Sesija", 5);
                    Time.timeScale = 0;
                }
                else if (Komunikacija.upaliVolumeEkran)
                {
                    // The marker key lets the volume dialog appear only while it is absent. If it
                    // exists, nothing is shown and time keeps running.
                    if (!PlayerPrefs.HasKey("PrikazaoVolumeDijalog"))
                    {
                        PlayerPrefs.SetString("PrikazaoVolumeDijalog", "ssss");
                        UpaliVolumeDijalog();
                        Time.timeScale = 0;
                    }
                }else if (Komunikacija.updateDostupan)
                {
                    // Cleared before showing, so the dialog appears once per raised flag.
                    Komunikacija.updateDostupan = false;
                    UpaliUpdateDostupanDialog();

                }
            }










        }

        // Cleared on every start path, including those that never checked it.
        Komunikacija.upaliVolumeEkran = false;

    }




    /// <summary>
    /// The leave time is written whenever the game goes to the background, so the 10-day reward
    /// counts from the last time the game was left.
    /// </summary>
    void OnApplicationPause(bool pauza)
    {
        if (pauza)
        {
            PlayerPrefs.SetString("StaroVremeIzlaz", DateTime.Now.ToBinary().ToString());
        }
    }

    /// <summary>
    /// TeretanaSoba mode switches the middle buttons to their TeretanaSoba layout and hides the
    /// objects in ugasiUTeretatni. UpaliPosleTeretane reverses both, and every main room and
    /// several panels call it, so leaving by any route restores them.
    /// </summary>
    void UgasiZaTeretanu() {
        podesiDugmiceDnevna.PodesiDugmiceTeretana();
        for (int i = 0; i < ugasiUTeretatni.Length; i++)
        {
            ugasiUTeretatni[i].SetActive(false);
        }
    }
    void UpaliPosleTeretane() {
        podesiDugmiceDnevna.PodesiDugmice();
        for (int i = 0; i < ugasiUTeretatni.Length; i++)
        {
            ugasiUTeretatni[i].SetActive(true);
        }

    }


    /// <summary>
    /// Index 14 is handled like a main room: kojaSoba records it and both discount buttons are
    /// hidden.
    /// </summary>
    public void TeretanaSoba()
    {
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        ZajednickoZaSobe.SetActive(true);
        discountDugme.SetActive(false);
        discountDugmeKupatilo.SetActive(false);
        UgasiZaTeretanu();
        dodatneAnimacijeDnevnaSoba.SetActive(false);
        prethodnaSoba = kojaSoba;
        kojaSoba = 14;
		ekrani3d.PromeniSobu (14);
		hudEkrani.PromeniSobu (14);
    }




    /// <summary>
    /// Only activates loaderZaPranjeZuba after quieting the animation; kojaSoba is not changed.
    /// </summary>
    public void PranjeZubaSoba()
	{
		animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        UpaliLoaderZaPranjeZuba();
	}
	/// <summary>
	/// Clears izMiniIgrica before activating the loader, so a later Start skips the mini-games
	/// branch unless the flag is set again.
	/// </summary>
	public void UpaliBojanke(){
		izMiniIgrica = false;

        loaderZaBojanke.SetActive(true);
    }

    public void UpaliLoaderZaPranjeZuba() {
		loaderZaPranjeZuba.SetActive(true);
	}
	public void KupanjeSoba()
	{
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        UpaliLoaderZaKupanje();
    }


    private void UpaliLoaderZaKupanje() {
		loaderZaKupanje.SetActive(true);
	}
	/// <summary>
	/// Rooms 0, 1 and 3 show discountDugme, room 2 shows discountDugmeKupatilo instead, and 14
	/// hides both. Each main room also closes panels and restores objects hidden for TeretanaSoba
	/// before switching.
	/// </summary>
	public void UpaliSobuDnevnu()
	{
        fullscreenEkrani.UgasiSveEkrane ();
		ZajednickoZaSobe.SetActive(true);
        discountDugme.SetActive(true);
        discountDugmeKupatilo.SetActive(false);
        UpaliPosleTeretane();
        // The extra animations are on only for index 0 here, and for indices 0 and 4 in
        // UpaliPrethodnuSobu.
        dodatneAnimacijeDnevnaSoba.SetActive(true);
        prethodnaSoba = kojaSoba;
        kojaSoba = 0;
		ekrani3d.PromeniSobu (0);
		hudEkrani.PromeniSobu (0);
	}
	public void UpaliSobuKuhinju()
	{
        discountDugme.SetActive(true);
        discountDugmeKupatilo.SetActive(false);

        fullscreenEkrani.UgasiSveEkrane ();
		ZajednickoZaSobe.SetActive(true);
        UpaliPosleTeretane();
        dodatneAnimacijeDnevnaSoba.SetActive(false);
        prethodnaSoba = kojaSoba;
        kojaSoba = 1;
		ekrani3d.PromeniSobu (1);
		hudEkrani.PromeniSobu (1);
	}
	public void UpaliSobuKupatilo()
	{
        fullscreenEkrani.UgasiSveEkrane ();
		ZajednickoZaSobe.SetActive(true);
        discountDugme.SetActive(false);
        discountDugmeKupatilo.SetActive(true);
        UpaliPosleTeretane();
        dodatneAnimacijeDnevnaSoba.SetActive(false);
        prethodnaSoba = kojaSoba;
        kojaSoba = 2;
		ekrani3d.PromeniSobu (2);
		hudEkrani.PromeniSobu (2);

    }
    public void UpaliSobuSpavacu()
    {
        discountDugme.SetActive(true);
        discountDugmeKupatilo.SetActive(false);
        fullscreenEkrani.UgasiSveEkrane ();
        ZajednickoZaSobe.SetActive(true);
        UpaliPosleTeretane();
        dodatneAnimacijeDnevnaSoba.SetActive(false);
        prethodnaSoba = kojaSoba;
        kojaSoba = 3;
		ekrani3d.PromeniSobu (3);
		hudEkrani.PromeniSobu (3);

    }

    /// <summary>
    /// Decor rooms 4–7 hide the shared objects and leave kojaSoba untouched, so UpaliPrethodnuSobu
    /// returns to the main room visited before. The 3D controller also hides sve3D for these
    /// indices.
    /// </summary>
    public void UpaliDecorSobuDnevnu()
    {
        fullscreenEkrani.UgasiSveEkrane ();

        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        ZajednickoZaSobe.SetActive(false);
        dodatneAnimacijeDnevnaSoba.SetActive(true);
        ekrani3d.PromeniSobu (4);
		hudEkrani.PromeniSobu (4);
    }
    public void UpaliDecorSobuKuhinju()
    {
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        ZajednickoZaSobe.SetActive(false);
        dodatneAnimacijeDnevnaSoba.SetActive(false);

        ekrani3d.PromeniSobu (5);
		hudEkrani.PromeniSobu (5);
    }
    public void UpaliDecorSobuKupatilo()
    {

        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        ZajednickoZaSobe.SetActive(false);
        dodatneAnimacijeDnevnaSoba.SetActive(false);

        ekrani3d.PromeniSobu (6);
		hudEkrani.PromeniSobu (6);
    }
    public void UpaliDecorSobuSpavacu()
    {
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        ZajednickoZaSobe.SetActive(false);
        dodatneAnimacijeDnevnaSoba.SetActive(false);

        ekrani3d.PromeniSobu (7);
		hudEkrani.PromeniSobu (7);

    }

    public void UpaliDressUpSobu()
    {
        fullscreenEkrani.UgasiSveEkrane();

        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        ZajednickoZaSobe.SetActive(false);
        dodatneAnimacijeDnevnaSoba.SetActive(false);
        ekrani3d.PromeniSobu (8);
		hudEkrani.PromeniSobu (8);

    }

	/// <summary>
	/// Passes 0 to ZaustaviCekanje where the other room methods pass 1, and also calls
	/// UgasiPunchObjekat.
	/// </summary>
	public void UpaliKlavirSobu()
	{
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(0);
		fullscreenEkrani.UgasiSveEkrane();
		ZajednickoZaSobe.SetActive(false);
        dodatneAnimacijeDnevnaSoba.SetActive(false);

        animacije.UgasiPunchObjekat();
        ekrani3d.PromeniSobu (9);
		hudEkrani.PromeniSobu (9);
    }

    public void UpaliSlikanjeKameromSobu()
    {
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        fullscreenEkrani.UgasiSveEkrane ();
        ZajednickoZaSobe.SetActive(false);
        dodatneAnimacijeDnevnaSoba.SetActive(false);

        ekrani3d.PromeniSobu (12);
		hudEkrani.PromeniSobu (12);
    }












    /// <summary>
    /// Hides shared objects and every 3D and HUD room without changing kojaSoba, so a panel opened
    /// after it can later return through UpaliPrethodnuSobu.
    /// </summary>
    void UgasiSobe()
	{

        ZajednickoZaSobe.SetActive(false);
        dodatneAnimacijeDnevnaSoba.SetActive(false);

        ekrani3d.UgasiSve ();
		hudEkrani.UgasiSve ();
    }



	public  void UpaliPrethodnuSobu()
	{

        // A flag raised on SviranjeSoba reroutes the return to UpaliKlavirSobu and is cleared
        // first, so it applies once.
        if (SviranjeSoba.sviranjeSoba.UserWentToGalleryFromGuitarRoom)
        {
            SviranjeSoba.sviranjeSoba.UserWentToGalleryFromGuitarRoom = false;
            UpaliKlavirSobu();
            return;
        }

        fullscreenEkrani.UgasiSveEkrane();

        // Shared objects are turned on only for these indices; for others they keep the state the
        // previous call left.
        if ((kojaSoba < 4)|| (kojaSoba == 13)||(kojaSoba == 14))
        {
            ZajednickoZaSobe.SetActive(true);

        }


        // Returning to 14 reapplies TeretanaSoba mode, and any other index undoes it.
        if (kojaSoba == 14) {
            UgasiZaTeretanu();
        }else {
            UpaliPosleTeretane();
        }
        Debug.Log(" Prethodna SOBA JE  " + kojaSoba);
        if ((kojaSoba== 0)|| (kojaSoba == 4))
        {
            dodatneAnimacijeDnevnaSoba.SetActive(true);
        }
        else
        {
            dodatneAnimacijeDnevnaSoba.SetActive(false);
        }



        // Discount buttons change only when the "UpaliSpecialOffer" key exists; otherwise they
        // keep their current state.
        if ((PlayerPrefs.HasKey("UpaliSpecialOffer"))) {
            if ((kojaSoba == 0) || (kojaSoba == 1) || (kojaSoba == 3)) {
                discountDugme.SetActive(true);
                discountDugmeKupatilo.SetActive(false);
            }
            else if (kojaSoba == 2) {
                discountDugme.SetActive(false);
                discountDugmeKupatilo.SetActive(true);
            }
            else {
                discountDugme.SetActive(false);
                discountDugmeKupatilo.SetActive(false);
            }
            
        }

        // The same index goes to both controllers, keeping 3D and HUD rooms in step.
        ekrani3d.PromeniSobu (kojaSoba);
		hudEkrani.PromeniSobu (kojaSoba);
			



	}


    /// <summary>
    /// Each panel opener hides all rooms, then shows one panel by its fixed index in
    /// fullscreenEkrani. Openers that also call UpaliPosleTeretane restore the objects hidden for
    /// TeretanaSoba.
    /// </summary>
    public void UpaliSaveGameEkran()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(14);
    }
    public void UpaliLoadGameEkran()
    {

        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(13);
    }

    public void UpaliSettings()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(0);
    }
    public void UpaliHowToPlay()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(1);
    }
    public void UpaliLeagalandSupport()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(5);
    }
    public void UpaliPrivacy()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(10);
    }
    public void UpaliCredits()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(11);
    }
    public void UpaliSavePandsEkran()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(16);
    }
    public void UpaliShare()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(7);
    }
    public void UpaliSubscribeEkran()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(19);
    }
    public void UpaliLevelUp()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(2);
        UpaliPosleTeretane();
    }
    /// <summary>
    /// RasteSad stays true until the next Start resets it.
    /// </summary>
    public void UpaliLevelUpRaste()
    {
        RasteSad = true;
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(17);
        UpaliPosleTeretane();
    }
    public void UpaliLevelUpNovi()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(12);
        UpaliPosleTeretane();
    }
    public void UpaliLevelInfo()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(3);
        UpaliPosleTeretane();
    }
    public void UpaliMiniGames()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(4);
        UpaliPosleTeretane();
    }

    public void UpaliFrizider()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(9);
    }
    public void UpaliShopZaCoins()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(6);
        UpaliPosleTeretane();
    }
    public void UpaliBuyFullGame()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(15);
    }
    public void UpaliOdabirJezika()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(8);
    }
    public void UpaliSpecialOffer()
    {
        UgasiSobe();
        fullscreenEkrani.UkljuciEkran(18);
    }

    /// <summary>
    /// Dialog openers pass fixed indices into the dijaloziSvi array, so reordering that array means
    /// changing these numbers.
    /// </summary>
    public void GreskaUSnimanjuNaClaud()
    {
        dijalozi.PrikaziDijalog(14);
    }
    public void ProveriNetIliClaud()
    {
        dijalozi.PrikaziDijalog(15);
    }
    public void UspesnoSnimljenoNaClaud()
    {
        dijalozi.PrikaziDijalog(16);
    }

    public void UpaliTryThese()
    {
        dijalozi.PrikaziDijalog(10);
    }
    public void UpaliRate1Dijalog()
    {
        dijalozi.PrikaziDijalog(0);
    }
    public void UpaliRate2Dijalog()
    {
        dijalozi.PrikaziDijalog(1);
    }
    public void UpaliToTiredDijalog()
    {
        dijalozi.PrikaziDijalog(2);
    }
    public void UpaliNotEnoughCoinsDijalog()
    {
        dijalozi.PrikaziDijalog(3);
    }
    public void UpaliLockedUntilLevelDijalog()
    {
        dijalozi.PrikaziDijalog(4);
    }
    public void UpaliWatchVideoDijalog()
    {
        dijalozi.PrikaziDijalog(5);
    }

    public void UpaliMikrofonEkranIOS()
    {
        dijalozi.PrikaziDijalog(9);
    }
    public void UpaliVolumeDijalog()
    {
        dijalozi.PrikaziDijalog(8);
    }

    /// <summary>
    /// The reward is set up and granted before dialog 6 opens. Dialog 6 is the one index for which
    /// PrikaziDijalog keeps sounds playing.
    /// </summary>
    public void UpaliRewardDijalog(string odakle)
    {
        PodesiRewardDijalog(odakle);
        dijalozi.PrikaziDijalog(6);
    }

    //22
    public void UpaliSubscribeDijalog()
    {
        dijalozi.PrikaziDijalog(22);
    }

    //23
    public void UpaliQuitDijalog()
    {
        dijalozi.PrikaziDijalog(23);
    }
    //24
    public void UpaliUpdateDostupanDialog() {
        dijalozi.PrikaziDijalog(24);
    }


    /// <summary>
    /// Each known source sets the icons and text and grants its reward at once. Any other string
    /// changes nothing, so dialog 6 shows whatever was set last.
    /// </summary>
    void PodesiRewardDijalog(string odakle) {

        

        //rewardObjekti  --> 0 -Coins; 1 - Potions
        if (odakle == "PotionVideo")
        {
            rewardObjekti[0].SetActive(false);
            rewardObjekti[1].SetActive(true);
            rewardText.text = "+1";

            // Reads the stored array, adds one to its first element and saves it back.
            int[] potKol = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4);
            potKol[0] += 1;
            PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions", potKol);
            // The SpavacaSoba refresh runs only while that object is active in the hierarchy.
            if (SpavacaSobaObjekat.activeInHierarchy)
            {
                SpavacaSobaObjekat.GetComponent<SpavacaSoba>().PodesiPosleVidea();
            }
        }
        else if (odakle == "Video")
        {
            rewardObjekti[0].SetActive(true);
            rewardObjekti[1].SetActive(false);
            rewardText.text = "+" + Komunikacija.dobitakVideo;
           
             // The coin amount comes from Komunikacija.dobitakVideo, the same value written into
             // the text.
             CoinsKontroler.IzmeniStanjeCoina(Komunikacija.dobitakVideo);
        }
        else if (odakle == "notif")
        {
            rewardObjekti[0].SetActive(true);
            rewardObjekti[1].SetActive(false);
            int kolicina = 500;
            rewardText.text = "+" + kolicina.ToString(); ;
            CoinsKontroler.IzmeniStanjeCoina(kolicina);
        }
        else if (odakle == "Invite")
        {
            rewardObjekti[0].SetActive(true);
            rewardObjekti[1].SetActive(false);
            int kolicina = 100;
            rewardText.text = "+" + kolicina.ToString(); ;
            CoinsKontroler.IzmeniStanjeCoina(kolicina);
        }

    }

    /// <summary>
    /// Only sets the display to coins with the given amount; no coins are added here. Call it
    /// before UpaliRewardDijalogBee7, which opens dialog 6 without setting the content.
    /// </summary>
    public void PodesiRewardBee7(int arg)
    {


        //rewardObjekti  --> 0 -Coins; 1 - Potions

        rewardObjekti[0].SetActive(true);
        rewardObjekti[1].SetActive(false);
        int kolicina = arg;
        rewardText.text = "+" + kolicina.ToString(); ;

    }

    public void UpaliRewardDijalogBee7()
    {
        dijalozi.PrikaziDijalog(6);
    }
    public void UpaliRewardDijalogGames(string kolicina)
    {
        dijalozi.PrikaziDijalog(11);
    }
    public void UpaliPermisujuNotifikacijeDijalog()
    {
        // Shown only while "NotifDijalogPrikazan" is absent, and this method does not set that
        // key. The one-second wait uses scaled time, so a Time.timeScale of 0 holds the dialog
        // back.
        if (!PlayerPrefs.HasKey ("NotifDijalogPrikazan")) {
            StartCoroutine("UpaliDijalog");
        }
	

    }

    IEnumerator UpaliDijalog()
    {
        yield return new WaitForSeconds(1);
        dijalozi.PrikaziDijalog(17);
    }
    public void UpaliBolestanDijalog()
    {

        dijalozi.PrikaziDijalog(18);

    }

    public void UpaliPosleVezbanjaDijalog()
    {
        dijalozi.PrikaziDijalog(19);
    }
    public void UpaliPreVezbanjaDijalog()
    {
        dijalozi.PrikaziDijalog(20);
    }
    public void UpaliPosleKupovineDijalog()
    {
        dijalozi.PrikaziDijalog(21);
    }

    public void UpaliPrviCestitkaDijalog()
    {
        dijalozi.PrikaziDijalog(25);
    }
    public void UpaliDrugiCestitkaDijalog()
    {
        dijalozi.PrikaziDijalog(26);
    }

    public void UgasiSveBubblove() {
        kontrolaBubbles.UgasiSveBubbles();
    }
    public void UpaliBubble(int arg)
    {
        kontrolaBubbles.UpaliBubble(arg);
    }
    public void UpaliZvukReward()
    {
        kojiZvuk.PustiZvuk(24);

    }
    //poziva se posle kupovine


    public void OsveziPosleKupovine(bool fullGame)
    {
        // After any purchase, room 0 opens. A full-game purchase also shows dialog 21 and turns
        // off the special offer through lvlKontroler.
        UpaliSobuDnevnu();
        if (fullGame) {
            UpaliPosleKupovineDijalog();
            lvlKontroler.UgasiSpecialOffer();
        }



    }
    }
