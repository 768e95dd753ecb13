/*
 * Runs the tooth-brushing minigame. The player drags a brush with the mouse, and each brush-tip
 * raycast that hits a mouth collider spawns foam and raises the cleanliness of one of six tooth
 * zones. Blend shapes 4 through 9 of the dirt mesh hold that state, with 100 meaning clean. The
 * saved cleanliness in PlayerPrefs sets them on enable, and DaLiJeZavrsioPranjeZuba reads them
 * back to decide whether brushing is done. OnEnable starts the hint hand schedule and a reminder
 * sound, and Update handles dragging, press and release. Releasing the brush with every zone clean
 * pays points and an achievement, and the last cleaning hit pays coins, but only on a visit that
 * began with dirty teeth.
 */
using UnityEngine;
using System.Collections;

public class KontrolaPranjaZuba : MonoBehaviour {
    
    /// <summary>
    /// Zone codes passed to PogodjeniZubi; the switch there maps each one to a blend shape index
    /// between 4 and 9.
    /// </summary>
    private const int pogodjeniDoleLevo = 1;
    private const int pogodjeniDoleSredina = 2;
    private const int pogodjeniDoleDesno = 3;
    
    private const int pogodjeniGoreLevo = 4;
    private const int pogodjeniGoreSredina = 5;
    private const int pogodjeniGoreDesno = 6;
    
    public SkinnedMeshRenderer prljavstinaZubiSkinnedMeshRenderer;
    
    public KontrolaEnergija energije;
    public KontrolaZvuka kojiZvuk;
       
	public Camera HudCamera;
	
	public GameObject penaPasta;

	public KontrolaAnimacijaPranjeZuba animacijePranjeZuba;

	/// <summary>
	/// Name of the object under the cursor at the last press, as returned by RaycastFunct2DCamera.
	/// </summary>
	private string rez2dKamera;


	/// <summary>
	/// True while the player holds the brush; Update moves the brush and cleans only while it is
	/// set.
	/// </summary>
	private bool UzeoCetkicu;

	public Transform CetkicaCelaTransform, drzacPene, pozicijaUsta, vrhCetkice;
	
	/// <summary>
	/// Brush local rotation captured in OnEnable and restored whenever the brush is dropped.
	/// </summary>
	private Quaternion pocetRot; 
	
	private float scaleSredine;

	private float pomVrednost;

    /// <summary>
    /// Counts frames whose brush raycast hits a mouth collider; every fifth such frame spawns foam
    /// and counts as one cleaning hit.
    /// </summary>
    int brojac;

    /// <summary>
    /// Counts spawned foam pieces; every second piece gets its capsule collider enabled.
    /// </summary>
    private int brojac1;

    private RaycastHit hit;

    private float brzinaKretanja;
    /// <summary>
    /// Threshold for the scaled brush speed computed in Update; crossing it upward starts the
    /// brushing loop sound.
    /// </summary>
    private float granica = 0.5f;

    /// <summary>
    /// Hysteresis flag, so the loop sound starts only on the frame the speed rises above granica
    /// and can start again only after the speed drops back under it.
    /// </summary>
    bool prekoGranice;

    Komunikacija kom;
    public GameObject efekatKadOpereZube;

    /// <summary>
    /// True when the visit opened with saved cleanliness below 20; it gates the release rewards and
    /// the coins.
    /// </summary>
    private bool prljaviSuMuZubi;

    public GameObject Hand;

    /// <summary>
    /// Wait before the hint hand shows again: 5 s for the first time, 11 s for each later cycle.
    /// </summary>
    float timeStep = 5f;

    bool activateHand;

    /// <summary>
    /// Set once coins are granted, so PogodjeniZubi starts DajNovcic at most once per enable.
    /// </summary>
    bool dodajNovcicPoslePranja;
    public GameObject novcic;
    public GameObject novcic2;
    public GameObject novcic3;

    public GameObject zvezdiceEfekat;
    /// <summary>
    /// Turns saved cleanliness (default 25) into starting weights for blend shapes 4 to 9, where
    /// 100 is clean. At 20 or more, all six start at 100 and brushing already counts as done. Below
    /// 20, they start dirty: 17 gives 40, 12 gives 15, and 5 gives 0. Each hit adds 25 and anything
    /// past 40 jumps to 100, so a zone at 40 needs one hit, and a zone at 15 or 0 needs two.
    /// </summary>
    void PodesiPrljavostZubaNaPocetku()
    {
        Debug.Log("trenutna vrednost cistoce zuba je " + PlayerPrefs.GetInt("trenutnaVrednostCistoceZuba", 25));

        prljaviSuMuZubi = false;

        int pranjeZubaSacuvano = PlayerPrefs.GetInt("trenutnaVrednostCistoceZuba", 25);

        if (pranjeZubaSacuvano < 20)
        {
            prljaviSuMuZubi = true;
        }

        if (prljaviSuMuZubi)
        {
            // Every one of the six zones gets the same starting weight; no zone starts cleaner
            // than another.
            for (int i = 4; i < 10; i++)
            {
                if (pranjeZubaSacuvano >= 15)
                {
                    prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(i, 40f);
                }
                else if(pranjeZubaSacuvano >= 10){
                    prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(i, 15f);
                }
                else
                {
                    prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(i, 0f);
                }
            }
        }
        else
        {
            for (int i = 4; i < 10; i++)
            {
                prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(i, 100f);
            }
        }
        
         
    }

    /// <summary>
    /// Shows the hint hand only while at least one zone is still dirty.
    /// </summary>
    void ActivateHand() {
        if (!DaLiJeZavrsioPranjeZuba())
        {
            Hand.SetActive(true);    
        }        
    }

    void DeactivateHand() {
        Hand.SetActive(false);
    }

    /// <summary>
    /// Hint loop: the first hand appears after 5 s, then each cycle hides it after 7 s and shows it
    /// again after 11 s. It is started by name so that StopCoroutine with the same string can end
    /// it.
    /// </summary>
    IEnumerator ScheduleHandActivation() {
        timeStep = 5f;
        yield return new WaitForSeconds(timeStep);
        timeStep = 11f;
        ActivateHand();

        while(true) {
            yield return new WaitForSeconds(7f);
            DeactivateHand();
            yield return new WaitForSeconds(timeStep);
            ActivateHand();            
        }
    }

    void DeactivateHandAndStopSchedule() {
        DeactivateHand();
        StopCoroutine("ScheduleHandActivation");
    }
     
     private void Start()
     {

     }

     /// <summary>
     /// Resets per-visit state, starts the hint hand and a repeating reminder sound, then applies
     /// saved dirtiness. The opening animation depends on whether the teeth already count as clean,
     /// so PodesiPrljavostZubaNaPocetku must run before that check.
     /// </summary>
     private void OnEnable()
     {
        DeactivateHand();
        StartCoroutine("ScheduleHandActivation");
        efekatKadOpereZube.SetActive(false);
        dodajNovcicPoslePranja = false;
        InvokeRepeating("ZvukKadNijeOpraoZube", 4.2f, 6.3f);
        // Stored here so every drop can put the brush back in its starting rotation.
        pocetRot = CetkicaCelaTransform.localRotation;
        
        // The analytics object is optional; without it, event logging is skipped.
        if (GameObject.Find("Komunikacija") != null) {
            kom = GameObject.Find("Komunikacija").GetComponent<Komunikacija>();
        }

        if (kom != null) {
            kom.LogujFlurryDogadjaj("UsaoUPranjeZuba");
        }

        PodesiPrljavostZubaNaPocetku();

        if (DaLiJeZavrsioPranjeZuba())
        {
            animacijePranjeZuba.PustiIdle();
        }
        else
        {
            animacijePranjeZuba.PokazeDaSuMuPrljaviZubi();
        }
         
     }


     /// <summary>
     /// Drops the brush and clears foam, so the next enable starts from the rest position with no
     /// leftover foam.
     /// </summary>
     private void OnDisable()
     {
		CancelInvoke("ZvukKadNijeOpraoZube");
		UnistiPenu(); UzeoCetkicu = false;
		CetkicaCelaTransform.position = zalepiLevoCasa.pocPozCetkice; CetkicaCelaTransform.rotation = pocetRot;		
     }

     void Update()
     {  	
		
        // The brush follows the cursor projected 17 units in front of the HUD camera, with world z
        // pinned at -8.
        if(UzeoCetkicu == true)
        {
				Vector3 tempposCet = CetkicaCelaTransform.position;
			 	Vector3 HudCamMouse = HudCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 17f));
				CetkicaCelaTransform.position = new Vector3(HudCamMouse.x, HudCamMouse.y, -8f);

	            // Speed example: a move of 0.2 units in a 1/60 s frame gives 0.05 * 0.2 * 60 =
	            // 0.6, which is above the 0.5 threshold.
	            brzinaKretanja = 0.05f * Vector3.Distance(CetkicaCelaTransform.position, tempposCet) / Time.deltaTime;

	            if (prekoGranice == false)
	            {
	                if (brzinaKretanja > granica)
	                {
	                    prekoGranice = true;
                        kojiZvuk.PustiLoop(3);
	                }
	            }
	            else
	            {
	                if (brzinaKretanja < granica)
	                {
	                    prekoGranice = false;                        
	                }
	            }

	           
	            Quaternion wanted;

	            // Picks a target tilt from where the brush is. Inside world x 99 to 102.4, two
	            // bands of local y each split at x 101 into a left pose and a right pose;
	            // everywhere else one default pose applies.
	            if (CetkicaCelaTransform.position.x > 99f && CetkicaCelaTransform.position.x <= 102.4f)
	            {
	                if (CetkicaCelaTransform.localPosition.y > 0.083f && CetkicaCelaTransform.localPosition.y < 0.115f)
	                {                  
						if (CetkicaCelaTransform.position.x < 101) 
						{
							wanted = new Quaternion (-0.6f, -0.7f, 0.4f, 0.1f);
						} else 
						{ 
							wanted = new Quaternion (-0.7f, -0.7f, 0.0f, -0.2f);
						} 
	                } else if (CetkicaCelaTransform.localPosition.y > 0.055f && CetkicaCelaTransform.localPosition.y <= 0.083f)
	                {                    

						if (CetkicaCelaTransform.position.x < 101) 
						{
							wanted = new Quaternion (-0.4f, -0.8f, 0.4f, 0.0f);
						} else 
						{ 
							wanted = new Quaternion (-0.7f, -0.5f, 0.3f, -0.4f);
						}	                    
	                } else
	                {
	                    wanted = new Quaternion(-0.6f, -0.7f, 0.2f, -0.2f);
	                }
	            } else
	            {     
	                wanted = new Quaternion(-0.6f, -0.7f, 0.2f, -0.2f);
	            }

	            // Eases toward the target a fraction of 10 per second each frame, so the brush
	            // turns smoothly instead of snapping.
	            CetkicaCelaTransform.localRotation = Quaternion.Lerp(CetkicaCelaTransform.localRotation, wanted, Time.deltaTime * 10f);



	            // Casts a ray from the brush tip along world +z; only colliders whose name
	            // contains UstaKol count as mouth zones.
	            if (Physics.Raycast(vrhCetkice.position, Vector3.forward, out hit))
	            { 		    
	                if (hit.collider.name.Contains("UstaKol") == true)
	                {                           
	                    brojac++;
	                    // Throttles hits to every fifth hitting frame, so how fast zones clean and
	                    // foam appears depends on frame rate.
	                    if (brojac % 5 == 0)
	                    {
	                        brojac1++;
	                        // Foam is parented to drzacPene so that UnistiPenu can remove all of
	                        // it when the brush is dropped.
	                        GameObject penaPomoc = Instantiate(penaPasta, vrhCetkice.position, wanted);
	                        penaPomoc.transform.parent = drzacPene;
	                        if (brojac1 % 2 == 0)
	                        {
	                            penaPomoc.GetComponent<CapsuleCollider>().enabled = true;
	                        }

	                        // Each zone shifts the foam by its own offset, sets z relative to
	                        // drzacPene, and reports its zone code; an unmatched UstaKol name
	                        // spawns foam but cleans nothing.
	                        if (hit.collider.gameObject.name == "UstaKolDoleDesno")
	                        {
	                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x - 0.3f, penaPomoc.transform.position.y + 0.15f, drzacPene.transform.position.z + 1.7f);
	                            PogodjeniZubi(pogodjeniDoleDesno);
	                        }
                            else if (hit.collider.gameObject.name == "UstaKolDoleLevo")
	                        {
	                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x, penaPomoc.transform.position.y + 0.1f, drzacPene.transform.position.z + 1.7f);
	                            PogodjeniZubi(pogodjeniDoleLevo);
                            }
	                        else if (hit.collider.gameObject.name == "UstaKolDoleSredina")
	                        {
	                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x, penaPomoc.transform.position.y + 0.07f, drzacPene.transform.position.z + 1.1f);
	                            PogodjeniZubi(pogodjeniDoleSredina);
	                        }
	                        else if (hit.collider.gameObject.name == "UstaKolGoreLevo")
	                        {
	                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x, penaPomoc.transform.position.y, drzacPene.transform.position.z + 1.4f);
	                            PogodjeniZubi(pogodjeniGoreLevo);
	                        }
	                        else if (hit.collider.gameObject.name == "UstaKolGoreDesno")
	                        {
	                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x, penaPomoc.transform.position.y, drzacPene.transform.position.z + 1.2f);
	                            PogodjeniZubi(pogodjeniGoreDesno);
	                        }
	                        else if(hit.collider.gameObject.name == "UstaKolGoreSredina")
	                        {
	                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x, penaPomoc.transform.position.y, drzacPene.transform.position.z + 0.7f);
	                            PogodjeniZubi(pogodjeniGoreSredina);
	                        }

	                        // Foam gets a uniform random size between 0.17 and 0.22.
	                        float randomScaleSize = UnityEngine.Random.Range(0.17f, 0.22f);
	                        penaPomoc.transform.localScale = new Vector3(randomScaleSize, randomScaleSize, randomScaleSize);
	                    }            
	                }
	            }     

				// The brush tip's offset from the mouth in x and y drives the mouth animation,
				// with the horizontal offset divided by 1.5 and the vertical by 3.
				Vector2 poz = new Vector2 (pozicijaUsta.position.x, pozicijaUsta.position.y);
				Vector2 pozP = new Vector2 (vrhCetkice.position.x, vrhCetkice.position.y);
				float tX = (pozP.x - poz.x);
				float tY = (pozP.y - poz.y);

                animacijePranjeZuba.PoceoPranjeZuba();

				animacijePranjeZuba.PodesiPomeranjeUstaVodoravno(tX/1.5f);
				animacijePranjeZuba.PodesiPomeranjeUstaUspravno(tY/3f);		
        }

        // Any press hides the hint hand and stops its schedule; only a press on the object named
        // Cetkica picks up the brush and silences the reminder.
        if(Input.GetMouseButtonDown(0) == true)
        {
            DeactivateHandAndStopSchedule();
            efekatKadOpereZube.SetActive(false);
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
            if (rez2dKamera == "Cetkica")
            {
                StopCoroutine("PustiIdlePranjeZuba");
                CancelInvoke("ZvukKadNijeOpraoZube");
                UzeoCetkicu = true;
				animacijePranjeZuba.PoceoPranjeZuba();
                kojiZvuk.PustiZvuk(11);
            } else if(rez2dKamera == string.Empty)
            {
            }
            
        }
        else if (Input.GetMouseButtonUp(0) == true)
        {
            // On release, the hint schedule restarts whether or not the brush was held.
            StartCoroutine("ScheduleHandActivation");
            string rez2d = RaycastFunct2DCamera(Input.mousePosition);
                
                // Dropping the brush clears foam, restores its start pose, and then checks whether
                // all six zones are clean.
                if (UzeoCetkicu)
                {
                    UnistiPenu(); UzeoCetkicu = false;
                    CetkicaCelaTransform.position = zalepiLevoCasa.pocPozCetkice; CetkicaCelaTransform.localRotation = pocetRot;

                    if(DaLiJeZavrsioPranjeZuba())
                    {
                        animacijePranjeZuba.OpraoZube();
                        efekatKadOpereZube.SetActive(true);

                        // Rewards apply only if the scene opened with dirty teeth, and only once.
                        // They restore saved cleanliness to 25 and add 25 points.
                        if (prljaviSuMuZubi)
                        {
                            prljaviSuMuZubi = false;
                            PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", 25);

                            int trenutniPoeni = PlayerPrefs.GetInt("TrenutniPoeni");
                            PlayerPrefs.SetInt("TrenutniPoeni", trenutniPoeni + 25);

                            if (GameObject.Find("brojacAchivement") != null)
                            {
                                GameObject.Find("brojacAchivement").GetComponent<AchCounter>().OpraoZube();
                            }

                            if (kom != null) {
                                kom.LogujFlurryDogadjaj("ZavrsioPranjeZuba");
                            }
                        }

                        

                        // After the washed animation, PustiIdlePranjeZuba returns to idle and
                        // restarts the reminder sound.
                        StartCoroutine("PustiIdlePranjeZuba");

                        StartCoroutine("ZvukKadSuDobroPraniZubi");
                    }
                    else
                    {
                        animacijePranjeZuba.PokazeDaSuMuPrljaviZubi();
                        efekatKadOpereZube.SetActive(false);
                        Debug.Log("NIJe");
                        // Plays the not-clean sound once after 0.6 s.
                        StartCoroutine("ZvukKadNijeOpraoZube");
                    }

                } else if (rez2dKamera == string.Empty)
                {
                    
                }                
        }

    }

    IEnumerator ZvukKadSuDobroPraniZubi() {
        yield return new WaitForSeconds(0.2f);
        kojiZvuk.PustiZvuk(6);
    }


    /// <summary>
    /// Public entry for showing the clean state; the effect is switched off and then on so that it
    /// restarts.
    /// </summary>
    public void PrikaziDaSuCistiZubiIPustiZvuk()
    {
        efekatKadOpereZube.SetActive(false);
        animacijePranjeZuba.OpraoZube();
        StartCoroutine("ZvukKadSuDobroPraniZubi");
        efekatKadOpereZube.SetActive(true);
    }

    IEnumerator ZvukKadNijeOpraoZube() {
        yield return new WaitForSeconds(0.6f);
        kojiZvuk.PustiZvuk(2);
    }

    /// <summary>
    /// Waits for the washed animation before going idle, and cancels any pending reminder first so
    /// that two repeating schedules never stack.
    /// </summary>
    IEnumerator PustiIdlePranjeZuba()
    {
        yield return new WaitForSeconds(2.04f);
        animacijePranjeZuba.PustiIdle();            
        CancelInvoke("ZvukKadNijeOpraoZube");
        InvokeRepeating("ZvukKadNijeOpraoZube", 4.2f, 6.3f);
    }

    /// <summary>
    /// Returns true only when all six weights from 4 to 9 have reached 100, logging each zone still
    /// below that.
    /// </summary>
    public bool DaLiJeZavrsioPranjeZuba()
    {
        bool zavrsili = true;

        for (int i = 4; i < 10; i++)
        {
            if (prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(i) < 100)
            {
                Debug.Log("Zavrsio pranje zuba indeks i = " + i + " stepen nezavrsenosti " + prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(i));
                zavrsili = false;
            }
        }

        return zavrsili;           
    }


    /// <summary>
    /// Destroy takes effect at the end of the frame, so childCount stays fixed while this loop runs
    /// and every child is visited.
    /// </summary>
    void UnistiPenu()
    {
        if (drzacPene.childCount > 0)
        {
            for (int i = 0; i < drzacPene.childCount; i++)
            {
                Destroy(drzacPene.GetChild(i).gameObject);
            }
        }        
    }

    /// <summary>
    /// Returns the name of the first collider within 30 units along the HUD camera ray through the
    /// given screen point, or an empty string when nothing is hit.
    /// </summary>
    string RaycastFunct2DCamera(Vector3 tach) {
        RaycastHit hit2d2Camera;
        Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);

        if (Physics.Raycast(ray, out hit2d2Camera, 30))
        {
            return hit2d2Camera.transform.name;
        }
		return string.Empty;

    }

    /// <summary>
    /// Adds cleaning to the zone that was hit. The middle zones, lower 4 and upper 7, first clean
    /// their left neighbor (6 or 9) and then their right neighbor (5 or 8). A middle zone's own
    /// weight changes only once both of its neighbors are at 100.
    /// </summary>
    private void PogodjeniZubi(int pozicijaKojaJePogodjena) {

        //4,5,6,7,8,9

        int indeksZaTo = 4;
        switch (pozicijaKojaJePogodjena)
        {
            case pogodjeniDoleLevo:
                    indeksZaTo = 6;                    
                break;
            case pogodjeniDoleSredina:
                    indeksZaTo = 4;
                break;
            case pogodjeniDoleDesno:
                    indeksZaTo = 5;
                break;

            case pogodjeniGoreLevo:
                    indeksZaTo = 9;
                break;
            case pogodjeniGoreSredina:
                    indeksZaTo = 7;
                break;
            case pogodjeniGoreDesno:
                    indeksZaTo = 8;
                break;
        }


        float stepenPrljavstineMain = prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(indeksZaTo);




        //kod sredine ide
        if (indeksZaTo == 4)
        {
            float stepenPrljavstine1 = prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(6);
            float stepenPrljavstine2 = prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(5);


            if (stepenPrljavstine1 < 100 )
            {
                stepenPrljavstine1 += 25;

                if (stepenPrljavstine1 > 40)
                {
                    stepenPrljavstine1 = 100;
                }

                prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(6, stepenPrljavstine1);
                return;
            }
            else if (stepenPrljavstine2 < 100)
            {
                stepenPrljavstine2 += 25;

                if (stepenPrljavstine2 > 40)
                {
                    stepenPrljavstine2 = 100;
                }


                prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(5, stepenPrljavstine2);
                return;
            }
            
        }

        if (indeksZaTo == 7)
        {
            float stepenPrljavstine1 = prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(9);
            float stepenPrljavstine2 = prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(8);

            if (stepenPrljavstine1 < 100)
            {
                stepenPrljavstine1 += 25;

                if (stepenPrljavstine1 > 40)
                {
                    stepenPrljavstine1 = 100;
                }
 

                prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(9, stepenPrljavstine1);
                return;
            }
            else if (stepenPrljavstine2 < 100)
            {
                stepenPrljavstine2 += 25;

                if (stepenPrljavstine2 > 40)
                {
                    stepenPrljavstine2 = 100;
                }

                prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(8, stepenPrljavstine2);
                return;
            }

        }

        // The zone's own weight rises by 25, and anything above 40 jumps to 100; a weight already
        // at 100 is set to 100 again.
        stepenPrljavstineMain += 25;

        if (stepenPrljavstineMain > 40)
        {
            stepenPrljavstineMain = 100;
        }

        prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(indeksZaTo, stepenPrljavstineMain);

        //sad kad sam to odradio provera da li su cisti zubi i ako su dodaj novcic
        if (DaLiJeZavrsioPranjeZuba() && prljaviSuMuZubi && !dodajNovcicPoslePranja)
        {
            dodajNovcicPoslePranja = true;
            DodajNovcice();
        }

    }

    private float DegreesToRadians(float degrees)
    {
        return 0.017453292f * degrees;
    }


    private void DodajNovcice()
    {
        StartCoroutine("DajNovcic", 0.1f);
    }

    /// <summary>
    /// Shows the three coins 0.3 s apart with a sound each, then hides them one by one with a star
    /// effect. Each coin's first child is parked at (100, 0, 0), and finally 10 is added through
    /// CoinsKontroler.
    /// </summary>
    IEnumerator DajNovcic(float time)
    {
        novcic.SetActive(true);
        kojiZvuk.PustiZvuk(87);
        yield return new WaitForSeconds(0.3f);
        novcic2.SetActive(true);
        kojiZvuk.PustiZvuk(87);
        yield return new WaitForSeconds(0.3f);
        novcic3.SetActive(true);
        kojiZvuk.PustiZvuk(87);

        yield return new WaitForSeconds(0.1f);
        var zvez = Instantiate(zvezdiceEfekat);
        novcic.SetActive(false);
        novcic.transform.GetChild(0).position = new Vector3(100, 0, 0);


        yield return new WaitForSeconds(0.3f);
        var zvez1 = Instantiate(zvezdiceEfekat);
        novcic2.SetActive(false);
        novcic2.transform.GetChild(0).position = new Vector3(100, 0, 0);

        yield return new WaitForSeconds(0.3f);
        var zvez2 = Instantiate(zvezdiceEfekat);
        novcic3.SetActive(false);
        novcic3.transform.GetChild(0).position = new Vector3(100, 0, 0);


        CoinsKontroler.IzmeniStanjeCoina(10);

    }
}
