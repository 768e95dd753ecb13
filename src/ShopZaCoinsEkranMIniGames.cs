/*
 * Drives a scrollable list of shop buttons on a HUD camera. PodesiDugmice shows or hides each
 * entry of Dugmici from PlayerPrefs keys, Komunikacija flags and local flags, packs the shown ones
 * into consecutive PozicijeDugmica slots, and sets the scroll limit. Update turns presses into
 * drags of sliderHolder or, for short taps, into KlikNa2DObjekat, which acts by object name
 * through kom calls, coin rewards, PlayerPrefs keys and screen changes. While enabled, video ad
 * availability is polled every second, and each return from pause plays a reward sound and
 * rebuilds the list.
 */
using UnityEngine;
using System.Collections;
using System;

public class ShopZaCoinsEkranMIniGames : MonoBehaviour
{

    /// <summary>
    /// Slots filled in order by PodesiDugmice; the slot index is the running count of shown
    /// buttons, so it needs one entry for each button that can be shown at the same time.
    /// </summary>
    public Vector3 [] PozicijeDugmica;

    /// <summary>
    /// PodesiDugmice indexes this by fixed positions up to 17, so it needs at least 18 entries; the
    /// index, not the object name, decides which check controls a button.
    /// </summary>
    public Transform[] Dugmici;
    public Transform sliderHolder;

    Vector3 pocetnaSlider;

    /// <summary>
    /// Clamp range for sliderHolder's local y while dragging; PodesiDugmice replaces the upper
    /// bound from the number of hidden buttons.
    /// </summary>
    float granicaDole = 0;
    float granicaGore = 2.4f;

    Vector3 pocetnaMis;

    float vremeKlika;

    public Camera HudCamera;

    string rez2dKamera = String.Empty;




    bool minigamesIcon = true;

    bool aktivanInApp1= true;
    bool aktivanInApp2= true;
    /// <summary>
    /// Set by PodesiDugmice when more than 8 buttons are hidden; it stops dragging but not tapping.
    /// </summary>
    bool blokirajSlide = false;

    /// <summary>
    /// Name whose pressed animation was turned on, so the release turns off that same object.
    /// </summary>
    string pom = String.Empty;

   bool facebookInvite = false;

    Komunikacija kom;

    public TextMesh dobitakVideoTXT;

    public TextMesh [] ceneInapovaTXT;



    /// <summary>
    /// Fills the five price labels from PlayerPrefs, with fixed defaults, then sizes each by
    /// length: over 8 characters gets 0.07, otherwise 0.09, so the default "$5.99" (5 characters)
    /// stays at 0.09. ceneInapovaTXT needs at least five entries.
    /// </summary>
    public void PodesiCenu()
    {
        ceneInapovaTXT[0].text = PlayerPrefs.GetString("CenaFullGame", "$5.99");
        ceneInapovaTXT[1].text = PlayerPrefs.GetString("CenaSpecialGame", "$3.99");
        ceneInapovaTXT[2].text = PlayerPrefs.GetString("CenaPileOFCoins", "$0.99");
        ceneInapovaTXT[3].text = PlayerPrefs.GetString("CenaChestOfCoins", "$1.99");
        ceneInapovaTXT[4].text = PlayerPrefs.GetString("CenaDoubleCoins", "$1.99");
        if(ceneInapovaTXT[0].text.Length > 8)
        {
            ceneInapovaTXT[0].characterSize = 0.07f;
        }
        else
        {
            ceneInapovaTXT[0].characterSize = 0.09f;
        }
        if(ceneInapovaTXT[1].text.Length > 8)
        {
            ceneInapovaTXT[1].characterSize = 0.07f;
        }       
        else
            {
            ceneInapovaTXT[1].characterSize = 0.09f;
        }
        if(ceneInapovaTXT[2].text.Length > 8)
        {
            ceneInapovaTXT[2].characterSize = 0.07f;
        }      
        else
            {
            ceneInapovaTXT[2].characterSize = 0.09f;
        }
        if(ceneInapovaTXT[3].text.Length > 8)
        {
            ceneInapovaTXT[3].characterSize = 0.07f;
        }       
        else
            {
            ceneInapovaTXT[3].characterSize = 0.09f;
        }
        if(ceneInapovaTXT[4].text.Length > 8)
        {
            ceneInapovaTXT[4].characterSize = 0.07f;
        }
        else
            {
            ceneInapovaTXT[4].characterSize = 0.09f;
        }

    }


	/// <summary>
	/// Start runs after the first OnEnable, so this clears podesioEkrane once more on the first
	/// activation only.
	/// </summary>
	void Start ()
    {
        podesioEkrane = false;
       

    }
    void Awake()
    {


    }

    /// <summary>
    /// Resets the scroll and stops the one-second poll started in OnEnable, so polling runs only
    /// while the screen is enabled.
    /// </summary>
    void OnDisable()
    {
        sliderHolder.position = Vector3.zero;

        CancelInvoke("ProveravajVideoReklame");

    }

    /// <summary>
    /// Each enable resets the scroll, rebuilds the list, shows the video reward and looks up
    /// Komunikacija; if it has never been found, kom stays null and each use of kom is skipped.
    /// Prices follow 0.1 s later through PostaviCene, while polling starts at once.
    /// </summary>
    void OnEnable()
    {
        sliderHolder.position = Vector3.zero;

        PodesiDugmice();
        dobitakVideoTXT.text = "+" + Komunikacija.dobitakVideo;

        podesioEkrane = false;

        if (GameObject.Find("Komunikacija") != null)
        {
            kom = GameObject.Find("Komunikacija").GetComponent<Komunikacija>();
        }
        StartCoroutine(PostaviCene());
      

        InvokeRepeating("ProveravajVideoReklame", 0, 1);
    }

    IEnumerator PostaviCene()
    {
        yield return new WaitForSeconds(0.1f);
        PodesiCenu();
    }


    public void PodesiDugmicePosleProvere()
    {
        PodesiDugmice();
    }
    /// <summary>
    /// True when the list was last built for the no-video-ad state, so the poll rebuilds only when
    /// availability changes.
    /// </summary>
    bool podesioEkrane = false;

    /// <summary>
    /// Rebuilds only on a change: if video ads appear while podesioEkrane is true, it flips to
    /// false and button 0 is shown; if they vanish while it is false, it flips to true and button 0
    /// is hidden. It then asks kom to check again, and the answer is read on a later tick.
    /// </summary>
    void ProveravajVideoReklame()
    {
        if (Komunikacija.imaVideoReklame && podesioEkrane)
        {
            podesioEkrane = false;
            PodesiDugmice();
        }
        else
            if (!Komunikacija.imaVideoReklame && !podesioEkrane)
        {
            podesioEkrane = true;
            PodesiDugmice();
        }


        if (kom != null) kom.ProveriVideoReklame("ostalo");
    }
    /// <summary>
    /// PodesiDugmice only tests HasKey on these keys, so the stored value does not matter; they let
    /// the buttons gated on ImaFacebook, ImaTwitter, ImaVK and ImaYoutube pass. Nothing is rebuilt
    /// here; the change shows at the next PodesiDugmice.
    /// </summary>
    public void PodesavamAkoImaInstalirane()
    {
        PlayerPrefs.SetString("ImaFacebook", "sadsad");
        PlayerPrefs.SetString("ImaTwitter", "sadsad");
        PlayerPrefs.SetString("ImaVK", "sadsad");
        PlayerPrefs.SetString("ImaYoutube", "sadsad");
        PlayerPrefs.SetString("ImaInstagram", "sadsad");
        PlayerPrefs.SetString("ImaTumblr", "sadsad");
        Komunikacija.imaVideoReklame = true;
        
    }

    /// <summary>
    /// Walks the buttons in a fixed order; each shown one is activated and placed at
    /// PozicijeDugmica[brojac] before brojac grows, and each hidden one adds to ugasenih. The order
    /// of these blocks is therefore the order of the slots.
    /// </summary>
    void PodesiDugmice()
    {

        Debug.Log("PodesiDugmice ");

        int brojac = 0;
         int ugasenih = 0;

        granicaGore = 6;

        if (!Komunikacija.imaVideoReklame) { Dugmici[0].gameObject.SetActive(false);  ugasenih++; }
        else{
            
            Dugmici[0].gameObject.SetActive(true);
            Dugmici[0].position = PozicijeDugmica[brojac];
            brojac++;

        }

        // Buttons 12 and 11 test Komunikacija.prikaziSpecial in opposite ways, so at most one of
        // them is shown and the other counts as hidden.
        if (!PlayerPrefs.HasKey("KupioIgruSpecial") && Komunikacija.prikaziSpecial)
        {

            Dugmici[12].gameObject.SetActive(true);

            Dugmici[12].position = PozicijeDugmica[brojac];
            brojac++;

        }
        else{ Dugmici[12].gameObject.SetActive(false); ugasenih++; }
        

        
            if (!PlayerPrefs.HasKey("KupioIgru") && !Komunikacija.prikaziSpecial)
            {

                Dugmici[11].gameObject.SetActive(true);

                Dugmici[11].position = PozicijeDugmica[brojac];
                brojac++;


            }
            else { Dugmici[11].gameObject.SetActive(false); ugasenih++; }
      
        if (aktivanInApp1)
        {
            Dugmici[15].gameObject.SetActive(true);

            Dugmici[15].position = PozicijeDugmica[brojac];
            brojac++;

        }
        else
        {
            Dugmici[15].gameObject.SetActive(false);
            ugasenih++;
        }


        if (aktivanInApp2)
        {
            Dugmici[16].gameObject.SetActive(true);

            Dugmici[16].position = PozicijeDugmica[brojac];
            brojac++;

        }
        else
        {
            Dugmici[16].gameObject.SetActive(false);
            ugasenih++;
        }

        if (!PlayerPrefs.HasKey("DoubleCoins"))
        {
            Dugmici[17].gameObject.SetActive(true);

            Dugmici[17].position = PozicijeDugmica[brojac];
            brojac++;

        }
        else
        {
            Dugmici[17].gameObject.SetActive(false);
            ugasenih++;
        }



        // Button 14 is always hidden and is not counted in ugasenih.
        Dugmici[14].gameObject.SetActive(false);
        // Social buttons show only while their reward key is absent and the matching Ima key
        // exists; KlikNa2DObjekat writes the reward key, which hides the button at the next
        // rebuild.
        if (PlayerPrefs.HasKey("vk") || !PlayerPrefs.HasKey("ImaVK")) { Dugmici[7].gameObject.SetActive(false); ugasenih++; }
        else
        {
            Dugmici[7].gameObject.SetActive(true);
            Dugmici[7].position = PozicijeDugmica[brojac];
            brojac++;

        }


        if (PlayerPrefs.HasKey("youtube") || !PlayerPrefs.HasKey("ImaYoutube")) { Dugmici[8].gameObject.SetActive(false); ugasenih++; }
        else{
            Dugmici[8].gameObject.SetActive(true);
            Dugmici[8].position = PozicijeDugmica[brojac];
            brojac++;

        }


        if (PlayerPrefs.HasKey("LikeCompany") || !PlayerPrefs.HasKey("ImaFacebook")) { Dugmici[2].gameObject.SetActive(false); ugasenih++; }
            else
            {
                Dugmici[2].gameObject.SetActive(true);

                Dugmici[2].position = PozicijeDugmica[brojac];
                brojac++;

            }


            if (PlayerPrefs.HasKey("LikeGame") || !PlayerPrefs.HasKey("ImaFacebook")) { Dugmici[3].gameObject.SetActive(false); ugasenih++; }
            else
            {
                Dugmici[3].gameObject.SetActive(true);

                Dugmici[3].position = PozicijeDugmica[brojac];
                brojac++;

            }

            // KlikNa2DObjekat does not set GoogleInvite, so tapping the invite item leaves this
            // button shown.
            if (PlayerPrefs.HasKey("GoogleInvite")) { Dugmici[1].gameObject.SetActive(false); ugasenih++; }
            else
            {
                Dugmici[1].gameObject.SetActive(true);

                Dugmici[1].position = PozicijeDugmica[brojac];
                brojac++;

            }


            // Shown whenever the Share key is absent, with no Ima key check.
            if (PlayerPrefs.HasKey("Share")) { Dugmici[6].gameObject.SetActive(false); ugasenih++; }
            else
            {
                Dugmici[6].gameObject.SetActive(true);

                Dugmici[6].position = PozicijeDugmica[brojac];
                brojac++;

            }

            if (PlayerPrefs.HasKey("FollowOnTwitter") || !PlayerPrefs.HasKey("ImaTwitter")) { Dugmici[5].gameObject.SetActive(false); ugasenih++; }
            else
            {
                Dugmici[5].gameObject.SetActive(true);

                Dugmici[5].position = PozicijeDugmica[brojac];
                brojac++;

            }


      
	

            if (PlayerPrefs.HasKey("Tweet") || !PlayerPrefs.HasKey("ImaTwitter")) { Dugmici[4].gameObject.SetActive(false); ugasenih++; }
            else
            {
                Dugmici[4].position = PozicijeDugmica[brojac];

                Dugmici[4].gameObject.SetActive(true);
                brojac++;
            }


            if (minigamesIcon) { Dugmici[9].gameObject.SetActive(false); ugasenih++; }
            else{
                Dugmici[9].gameObject.SetActive(true);

               Dugmici[9].position = PozicijeDugmica[brojac];
                brojac++;

            }

            if (restore)
            {
                Dugmici[13].gameObject.SetActive(true);

                Dugmici[13].position = PozicijeDugmica[brojac];
                brojac++;

            }
            else
            {
                Dugmici[13].gameObject.SetActive(false); ugasenih++;
            }


        // Each hidden button lowers the limit by 1.2 from 13: 5 hidden gives 13 − 6 = 7, and 10
        // hidden gives 1. From 11 hidden it drops below granicaDole (13 − 13.2 = −0.2), but
        // blokirajSlide is then set, so the drag clamp never uses it.
        float razlika = 13 - ugasenih * 1.2f;
        Debug.Log("Broj ugasenih dugmica : " + ugasenih +" razlika je "+razlika);


        granicaGore = razlika;


        if (ugasenih > 8) blokirajSlide = true;
        else blokirajSlide = false;
      
    }

    bool restore = false;

    bool facelike = false;
    bool companylike = false;
    bool share = false;
    bool followonvk= false;
    bool youtube = false;
    bool followTwitter = false;
    bool twitshare = false;

    public SoundControl kojiZvuk;

    public ScreensControl screenControl;

	// Update is called once per frame
	void Update ()
    {



        // Escape asks Komunikacija to dismiss Chartboost while that flag is set; otherwise it
        // opens screen 0.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Komunikacija.Chartboost)
            {
                if (GameObject.Find("Komunikacija") != null)
                {
                    GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
                }
            }
            else
            {
                screenControl.EnableScreen(0);

            }
        }


        // Stores the hit name, the slider's start position, the pointer in HUD world space and the
        // time; drag and release both measure from these.
        if (Input.GetMouseButtonDown(0))
        {
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);

            pocetnaSlider = sliderHolder.localPosition;
            pocetnaMis = HudCamera.ScreenToWorldPoint(Input.mousePosition);

            vremeKlika = Time.time;

            AnimacijaDugmeta(rez2dKamera, 0);
        }
        else
            if (Input.GetMouseButton(0) && !blokirajSlide)
        {
            // GetMouseButton is also true on the press frame, but the press branch comes first.
            // The offset is added to the slider's start y and clamped: start 2, pointer up 1.5 and
            // limit 7 give 3.5.
            float pomerajMisa = HudCamera.ScreenToWorldPoint(Input.mousePosition).y - pocetnaMis.y;

            float vrednost = Mathf.Clamp(pocetnaSlider.y + pomerajMisa, granicaDole, granicaGore);

            sliderHolder.localPosition = new Vector3(sliderHolder.localPosition.x, vrednost, sliderHolder.localPosition.z);
        }
        else
            if (Input.GetMouseButtonUp(0))
        {



            string rez2d = RaycastFunct2DCamera(Input.mousePosition);

            // A release is a click only when the same name is hit as at press and less than 0.14 s
            // has passed; slower presses count as drags. Two misses compare equal as empty
            // strings, and that call only plays the click sound.
            if (rez2dKamera == rez2d)
            {



                if (Time.time - vremeKlika < 0.14f)
                {
                    KlikNa2DObjekat(rez2d);
                }
            }





            // Runs on every release, so a drag also clears the pressed animation.
            AnimacijaDugmeta(rez2dKamera, 1);





        }
    }



    /// <summary>
    /// Plays click sound 0, then compares the name with each item. Social items call kom when
    /// present, but set their flag, write their key and add 100 coins even without kom; purchase
    /// and invite items only forward to kom.
    /// </summary>
    void KlikNa2DObjekat(string imeObjekta)
    {

        kojiZvuk.PustiZvuk(0);



        if (imeObjekta == "xDugme")
        {
            screenControl.EnableScreen(0);
        }



        if (imeObjekta == "item0Video")
        {
            if (Komunikacija.imaVideoReklame)
            {
                Debug.Log(" VideoReklame ");

                if (kom != null)
                {
                    kom.PustiVideoReklame("ostalo");
                }
            }
           
        }

        if (imeObjekta == "item1InviteFriends")
        {
            if (kom != null)
            {
                kom.RazneFunkcije("CallGoogleInvite");
            }
        }

        if (imeObjekta == "item2LikeCompany")
        {
            if (kom != null) kom.RazneFunkcije("CallFBLikeCompany");
            companylike = true;
            PlayerPrefs.SetString("LikeCompany", "ss");
            CoinsKontroler.IzmeniStanjeCoina(100);
        }
        if (imeObjekta == "item3LikeGame")
        {
            if (kom != null) kom.RazneFunkcije("CallFBLikePage");
            facelike = true;
            PlayerPrefs.SetString("LikeGame", "ss");
            CoinsKontroler.IzmeniStanjeCoina(100);
        }

        if (imeObjekta == "item5FollowTwitter")
        {
            if (kom != null) kom.RazneFunkcije("CallFollowOnTwitter");
            followTwitter = true;

            PlayerPrefs.SetString("FollowOnTwitter", "ss");
            CoinsKontroler.IzmeniStanjeCoina(100);
        }
        if (imeObjekta == "item4Tweet")
        {

            if (kom != null) kom.RazneFunkcije("CallTweet");
            twitshare = true;
            PlayerPrefs.SetString("Tweet", "ss");
            CoinsKontroler.IzmeniStanjeCoina(100);
        }

        if (imeObjekta == "item6Share")
        {
            if (kom != null) kom.RazneFunkcije("CallShareGame");
            share = true;
        
            PlayerPrefs.SetString("Share", "ss");
            CoinsKontroler.IzmeniStanjeCoina(100);
        }
        if (imeObjekta == "item7FollowVK")
        {
            if (kom != null) kom.RazneFunkcije("CallFollowVK");
            followonvk = true;

            PlayerPrefs.SetString("vk", "ss");
            CoinsKontroler.IzmeniStanjeCoina(100);
        }
        if (imeObjekta == "item8YouTube")
        {
            if (kom != null) kom.RazneFunkcije("CallSubscribeYoutube");
            youtube = true;


            PlayerPrefs.SetString("youtube", "ss");
            CoinsKontroler.IzmeniStanjeCoina(100);
        }




        if (imeObjekta == "item11InApp")
        {
            if (kom != null)
            {
                kom.InAppKupovina("InAppFullGame");
            }
        }

        if (imeObjekta == "item12SpecilaOffer")
        {
            if (kom != null)
            {
                kom.InAppKupovina("InAppSpecialOffer");
            }
        }
        if (imeObjekta == "item13Restore")
        {
            if (kom != null)
            {
                kom.InAppKupovina("Restore");
            }
        }






        if (imeObjekta == "item14Subscribe")
        {

            if (kom != null) kom.LogujFlurryDogadjaj("SHOP: EmailSubscribe MiniGames");
            screenControl.EnableScreen(4);
        }

        if (imeObjekta == "pile_of_coins_dog2")
        {
            if (kom != null)
            {
                kom.InAppKupovina("PileOfCoins");
            }
        }
        if (imeObjekta == "chest_of_coins_dog2")
        {
            if (kom != null)
            {
                kom.InAppKupovina("ChestOfCoins");
            }
        }
        if (imeObjekta == "double_coins_dog2")
        {
            if (kom != null)
            {
                kom.InAppKupovina("DoubleCoins");
            }
        }



    }


    /// <summary>
    /// Only a resume starts the refresh; pausing does nothing here.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        if (!paused)
        {
            StartCoroutine(PodesiDugmicePosleVracanjauIgru());
        }
    }
    /// <summary>
    /// Resets the scroll, waits 0.5 s, then plays sound 11 for the first pending flag in the order
    /// companylike, facelike, share, followonvk, youtube, twitshare, followTwitter, clearing only
    /// that one; the others wait for later resumes. It then rebuilds so claimed buttons are hidden.
    /// </summary>
    IEnumerator PodesiDugmicePosleVracanjauIgru()
    {
        sliderHolder.position = Vector3.zero;
        yield return new WaitForSeconds(0.5f);

        if (companylike)
        {
            companylike = false;
            kojiZvuk.PustiZvuk(11);
            
        }
        else
        {
            if (facelike)
            {
                facelike = false;
                kojiZvuk.PustiZvuk(11);
               

            }
            else
            {
                if (share)
                {

                    share = false;
                    kojiZvuk.PustiZvuk(11);
                   
                }
                else
                {
                    if (followonvk)
                    {
                        followonvk = false;
                        kojiZvuk.PustiZvuk(11);
                       
                    }
                    else
                    {
                        if (youtube)
                        {
                            youtube = false;
                            kojiZvuk.PustiZvuk(11);
                          
                        }
                        else
                        {
                            if (twitshare)
                            {
                                twitshare = false;
                                kojiZvuk.PustiZvuk(11);
                            
                            }
                            else
                            {
                                if (followTwitter)
                                {
                                    followTwitter = false;
                                    kojiZvuk.PustiZvuk(11);
                                    

                                }



                            }
                        }
                    }
                }
            }
        }
        PodesiDugmice();
    }

    /// <summary>
    /// With on 0 it stores the name in pom and sets dugmePritisnuto; any other value clears it on
    /// the stored pom, ignoring arg, so the release resets the pressed object even if the pointer
    /// moved.
    /// </summary>
    void AnimacijaDugmeta(String arg,int on)
    {

        if (on == 0)
        {
            pom = arg;
            if (GameObject.Find(pom) != null)
            {
                if (GameObject.Find(pom).GetComponent<Animator>() != null)
                {
                    GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
                }
            }
        }
        else
        {
            if (GameObject.Find(pom) != null)
            {
                if (GameObject.Find(pom).GetComponent<Animator>() != null)
                {
                    GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
                }
            }
        }
    }

    /// <summary>
    /// Casts from HudCamera through the screen point for up to 30 units and returns the hit
    /// transform's name, or an empty string on a miss; callers compare names, so two objects with
    /// the same name count as one target.
    /// </summary>
    String RaycastFunct2DCamera(Vector3 tach)
    {
        RaycastHit rezultatRaycasta;
       
		Ray ray3D =  HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);

        if (Physics.Raycast(ray3D, out rezultatRaycasta, 30))
        {

            return rezultatRaycasta.transform.name;
        }
        else
        {
            return String.Empty;
        }
    }
}
