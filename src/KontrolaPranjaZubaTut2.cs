/*
 * Runs the second tutorial brushing screen, where cleanliness is stored in blend-shape weights 4
 * to 9 of the teeth mesh rather than in food objects. OnEnable sets those weights to the dirty
 * state, optionally logs an analytics event and shows the dirty-teeth animation. Dragging the
 * brush works as in the first tutorial, but each foam spawn over a named mouth region also calls
 * PogodjeniZubi, which raises one region's weight. A region counts as clean at a weight of 50 or
 * more. Success is reported from PogodjeniZubi once per instance and on each release when all six
 * regions are clean.
 */
using UnityEngine;
using System.Collections;

public class KontrolaPranjaZubaTut2 : MonoBehaviour
{
    /// <summary>
    /// Blend shapes 4 to 9 hold per-region cleanliness: 0 looks dirty, 100 clean.
    /// </summary>
    public SkinnedMeshRenderer prljavstinaZubiSkinnedMeshRenderer;
    public KontrolaEnergijaTut energije;
    public KontrolaZvuka kojiZvuk;
    public GameObject efekatKadOpereZube;
    public Camera HudCamera;
    public GameObject penaPasta;

    public KontrolaAnimacijaPranjeZubaTut animacijePranjeZuba;

    private string rez2dKamera;
    private bool UzeoCetkicu;
    public Transform CetkicaCelaTransform;
    public Transform drzacPene;

    public Transform pozicijaUsta;

    public Transform vrhCetkice;

    Vector3 pocetnaPozCetkica;
    Quaternion pocetRot;

    private float granica = 0.5f;

    float scaleSredine;
    float pomVrednost;
    int brojac = 0;
    int brojac1;

    RaycastHit hit;
    float brzinaKretanja;
    bool prekoGranice;

    /// <summary>
    /// Optional analytics bridge found by object name on each enable; every use checks it for null.
    /// </summary>
    private Komunikacija kom;

    public GameObject closeDugme;
    public GameObject RukaTut;
    public GameObject RukaTut2;
    /// <summary>
    /// Set in PodesiPrljavostZubaNaPocetku and required by the completion check in PogodjeniZubi.
    /// </summary>
    private bool prljaviSuMuZubi;

    /// <summary>
    /// Region codes passed from the raycast branches in Update to PogodjeniZubi, which maps each to
    /// one blend-shape index.
    /// </summary>
    private const int pogodjeniDoleLevo = 1;
    private const int pogodjeniDoleSredina = 2;
    private const int pogodjeniDoleDesno = 3;
    private const int pogodjeniGoreLevo = 4;
    private const int pogodjeniGoreSredina = 5;
    private const int pogodjeniGoreDesno = 6;

    /// <summary>
    /// Nothing in this class clears this, so PogodjeniZubi shows the close button and hint at most
    /// once per instance.
    /// </summary>
    private bool pokaziRuku;

    /// <summary>
    /// The stored cleanliness value is read only to be logged; the weights come from pom instead.
    /// </summary>
    void PodesiPrljavostZubaNaPocetku()
    {

        Debug.Log("trenutna vrednost cistoce zuba je " + PlayerPrefs.GetInt("trenutnaVrednostCistoceZuba", 25));
        prljaviSuMuZubi = false;

        // With pom fixed at 1 the dirty branch below is always taken, so every enable restarts at
        // weight 0 in all six regions.
        int pom =1;
        
        if (pom < 10)
        {
            prljaviSuMuZubi = true;
        }

        if (prljaviSuMuZubi)
        {

            // Zeroing indices 4 to 9 marks every region dirty, so DaLiJeZavrsioPranjeZuba returns
            // false until each is brushed.
            for (int i = 4; i < 10; i++)
            {
                prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(i, 0);
            }

        }
        else
        {
            for (int i = 4; i < 10; i++)
            {
                prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(i, 100);
            }
        }
        
    }

    void Start()
    {
    }

    void OnEnable()
    {
        efekatKadOpereZube.SetActive(false);
        closeDugme.SetActive(false);

        pocetnaPozCetkica = CetkicaCelaTransform.position;
        // Local rotation is saved here because Update and the resets all work in local rotation.
        pocetRot = CetkicaCelaTransform.localRotation;

        // Looked up by name each time the screen is enabled; when absent, kom keeps any earlier
        // value and the logging calls are skipped.
        if (GameObject.Find("Komunikacija") != null)
        {
            kom = GameObject.Find("Komunikacija").GetComponent<Komunikacija>();
        }

        if (kom != null)
        {
            kom.LogujFlurryDogadjaj("UsaoUPranjeZuba Tutorijal");
        }
        // Weights are reset before the dirty-teeth animation starts so the two agree.
        PodesiPrljavostZubaNaPocetku();

        animacijePranjeZuba.PokazeDaSuMuPrljaviZubi();
    }

    void OnDisable()
    {

        UnistiPenu();
        UzeoCetkicu = false;
        CetkicaCelaTransform.position = pocetnaPozCetkica;
        CetkicaCelaTransform.localRotation = pocetRot;

    }

    void Update()
    {
        if (UzeoCetkicu)
        {
            Debug.Log("******Rotacija cetkice " + CetkicaCelaTransform.localRotation);
            Debug.Log("******Pozicija cetkice " + CetkicaCelaTransform.position);
            Vector3 pozPre = CetkicaCelaTransform.position;
            Vector3 ntachpomoc = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 17f);
            Vector3 worldPoint = HudCamera.ScreenToWorldPoint(ntachpomoc);
            CetkicaCelaTransform.position = new Vector3(worldPoint.x, worldPoint.y, -8f);

            // Same speed formula as the first tutorial: 0.05 times distance moved divided by frame
            // time, compared against 0.5.
            brzinaKretanja = (0.05f * (Vector3.Distance(CetkicaCelaTransform.position, pozPre)) / Time.deltaTime);

            if (brzinaKretanja > granica && prekoGranice == false)
            {
                prekoGranice = true;
                kojiZvuk.PustiLoop(3);
            }
            else if (brzinaKretanja < granica && prekoGranice == true)
            {
                prekoGranice = false;
            }

            Quaternion rotacija;
            // Tilt changes only between world x 99 and 102.4; inside that strip the local height
            // picks an upper or lower band, each split at world x 101, and everything else uses
            // the default pose.
            if (CetkicaCelaTransform.position.x > 99f && CetkicaCelaTransform.position.x <= 102.4f)
            {
                if (CetkicaCelaTransform.localPosition.y > 0.083f && CetkicaCelaTransform.localPosition.y < 0.115f)
                {
                    Debug.Log("Gore " + CetkicaCelaTransform.localPosition.y );
                    Debug.Log("Gore " + CetkicaCelaTransform.localRotation);
                    if (CetkicaCelaTransform.position.x < 101)
                    {
                        // Quaternions built straight from components; Quaternion.Lerp normalizes
                        // its result, so the brush ends up at a unit rotation.
                        rotacija = new Quaternion(-0.6f, -0.7f, 0.4f, 0.1f);
                    }
                    else
                    {
                        rotacija = new Quaternion(-0.7f, -0.7f, 0f, -0.2f);
                    }
                }
                else if (CetkicaCelaTransform.localPosition.y > 0.055f && CetkicaCelaTransform.localPosition.y <= 0.083f)
                {
                    Debug.Log("dole " + CetkicaCelaTransform.localPosition.y);
                    if (CetkicaCelaTransform.position.x < 101)
                    {
                        rotacija = new Quaternion(-0.4f, -0.8f, 0.4f, 0);
                    }
                    else
                    {
                        rotacija = new Quaternion(-0.7f, -0.5f, 0.3f, -0.4f);
                    }
                }
                else
                {
                    rotacija = new Quaternion(-0.6f, -0.7f, 0.2f, -0.2f);
                }
            }
            else
            {
                rotacija = new Quaternion(-0.6f, -0.7f, 0.2f, -0.2f);
            }

            

            // Eases the local rotation about ten percent of deltaTime times ten per frame, roughly
            // a sixth of the gap at 60 fps.
            CetkicaCelaTransform.localRotation = Quaternion.Lerp(CetkicaCelaTransform.localRotation, rotacija, Time.deltaTime * 10f);



            if (Physics.Raycast(vrhCetkice.position, Vector3.forward, out hit))
            {
                if (hit.collider.name.Contains("UstaKol"))
                {
                    // Every fifth hit frame spawns foam and cleans one region, so brushing speed
                    // in frames, not distance, sets how fast teeth clear.
                    brojac++;
                    if (brojac % 5 == 0)
                    {
                        brojac1++;

                        GameObject penaPomoc = Instantiate(penaPasta, vrhCetkice.position, rotacija);
                        penaPomoc.transform.parent = drzacPene;

                        if (brojac1 % 2 == 0)
                        {

                            penaPomoc.GetComponent<CapsuleCollider>().enabled = true;
                        }
                        if (hit.collider.gameObject.name == "UstaKolDoleDesno")
                        {
                            // Each region gets its own foam depth offset, and the hit region's
                            // code is passed on so its blend shape is raised.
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
                        else if (hit.collider.gameObject.name == "UstaKolGoreSredina")
                        {
                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x, penaPomoc.transform.position.y, drzacPene.transform.position.z + 0.7f);
                            PogodjeniZubi(pogodjeniGoreSredina);
                        }
                        // Foam here is much larger, a random uniform size from 0.17 to 0.22.
                        float velicina = Random.Range(0.17f, 0.22f);
                        penaPomoc.transform.localScale = new Vector3(velicina, velicina, velicina);
                    }

                }

            }


            Vector2 ustaPoz = new Vector2(pozicijaUsta.position.x, pozicijaUsta.position.y);
            Vector2 vrhCetke = new Vector2(vrhCetkice.position.x, vrhCetkice.position.y);


            // Tip offset from the mouth, scaled by 1.5 horizontally and 3 vertically before going
            // to the animation controller.
            float pomeranjeUstaVodoravno = vrhCetke.x - ustaPoz.x;
            float pomeranjeUstaUspravno = vrhCetke.y - ustaPoz.y;
            animacijePranjeZuba.PoceoPranjeZuba();
            animacijePranjeZuba.PodesiPomeranjeUstaVodoravno(pomeranjeUstaVodoravno / 1.5f);
            animacijePranjeZuba.PodesiPomeranjeUstaUspravno(pomeranjeUstaUspravno / 3f);


        }

        if (Input.GetMouseButtonDown(0))
        {
            efekatKadOpereZube.SetActive(false);

            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
            // Grabbing only starts brushing; completion is judged later from the blend-shape
            // weights.
            if (rez2dKamera == "Cetkica")
            {
                UzeoCetkicu = true;
                RukaTut.SetActive(false);
                animacijePranjeZuba.PoceoPranjeZuba();
                kojiZvuk.PustiZvuk(11);
            }
            else if (rez2dKamera == "")
            {

            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // On release the foam is cleared and the brush restored before completion is checked.
            string rez2dKamera1 = RaycastFunct2DCamera(Input.mousePosition);
            if (UzeoCetkicu)
            {
                UnistiPenu();
                UzeoCetkicu = false;
                CetkicaCelaTransform.position = pocetnaPozCetkica;
                CetkicaCelaTransform.localRotation = pocetRot;

                // Success path runs on every release while all regions stay clean, so the effect,
                // energy call and analytics event repeat on each such release.
                if (DaLiJeZavrsioPranjeZuba())
                {
                    efekatKadOpereZube.SetActive(true);
                    closeDugme.SetActive(true);
                    animacijePranjeZuba.OpraoZube();
                    energije.OpraniZubi();
                    RukaTut2.SetActive(true);
                    StartCoroutine("PustiIdlePranjeZuba");
                    if (kom != null)
                    {
                        kom.LogujFlurryDogadjaj("ZavrsioPranjeZuba Tutorijal");
                    }
                }
                else
                {
                    // Not yet clean: go back to the dirty-teeth animation and hide the success
                    // effect.
                    efekatKadOpereZube.SetActive(false);
                    animacijePranjeZuba.PokazeDaSuMuPrljaviZubi();
                    Debug.Log("NIJe");
                }


            }
            else if (rez2dKamera == "")
            {

            }

        }

    }

    private void ZvukKadNijeOpraoZube()
    {

    }

    /// <summary>
    /// Holds the success pose for 2.04 s before switching the animation controller back to idle.
    /// </summary>
    IEnumerator PustiIdlePranjeZuba()
    {
        yield return new WaitForSeconds(2.04f);
        animacijePranjeZuba.PustiIdle();

    }

    /// <summary>
    /// Checks all six region weights; any below 50 makes the result false and is logged, so a
    /// region at 40 blocks completion while one at 100 passes.
    /// </summary>
    public bool DaLiJeZavrsioPranjeZuba()
    {
        bool daLi = true;

        for (int i = 4; i < 10; i++)
        {
            if (prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(i) < 50)
            {
                Debug.Log("Zavrsio pranje zuba indeks i = " + i + " stepen nezavrsenosti " + prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(i));
                daLi = false;
            }
        }

        return daLi;
    }

    /// <summary>
    /// Destroy runs at the end of the frame, so childCount stays constant while every foam child is
    /// queued for removal.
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
    /// Returns the name of the first transform hit within 30 units of the HUD camera ray, or an
    /// empty string when nothing is hit.
    /// </summary>
    string RaycastFunct2DCamera(Vector3 tach)
    {
        Ray raykon = HudCamera.ScreenPointToRay((tach + (Vector3.forward * 4.71f)));
        RaycastHit hit;
        if (Physics.Raycast(raykon, out hit, 30f))
        {
            return hit.transform.name;
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Raises one region's cleanliness by 20; once it passes 50 it jumps to 100, so a region at 0
    /// goes 20, 40, then 100 on the third hit.
    /// </summary>
    void PogodjeniZubi(int pozicijaKojaJePogodjena)
    {
        // Any code outside 1 to 6 falls back to index 4, the lower middle region.
        int blendShapePozicija = 4;
        switch (pozicijaKojaJePogodjena)
        {
            case pogodjeniDoleLevo:
            {
                blendShapePozicija = 6;
                break;
            }
            case pogodjeniDoleSredina:
            {
                blendShapePozicija = 4;
                break;
            }
            case pogodjeniDoleDesno:
            {
                blendShapePozicija = 5;
                break;
            }
            case pogodjeniGoreLevo:
            {
                blendShapePozicija = 9;
                break;
            }
            case pogodjeniGoreSredina:
            {
                blendShapePozicija = 7;
                break;
            }
            case pogodjeniGoreDesno:
            {
                blendShapePozicija = 8;
                break;
            }
        }
        
        // Weight read before the middle-region redirects; used only if no neighbour takes the hit.
        float vrednostCistocePojedinacno = prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(blendShapePozicija);

        // A lower-middle hit first cleans the lower-left shape 6, then the lower-right shape 5,
        // and only touches 4 once both reach 100.
        if (blendShapePozicija == 4)
        {
            float vrednostCistoceSrednjeg1 = prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(6);
            float vrednostCistoceSrednjeg2 = prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(5);
            if (vrednostCistoceSrednjeg1 < 100)
            {
                vrednostCistoceSrednjeg1 = vrednostCistoceSrednjeg1 + 20;
                // Same step rule as the region itself: past 50 the weight snaps to 100.
                if (vrednostCistoceSrednjeg1 > 50)
                {
                    vrednostCistoceSrednjeg1 = 100;
                }
                prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(6, vrednostCistoceSrednjeg1);
                // Returning here skips the completion check at the end, so a redirected hit never
                // shows the close button by itself.
                return;
            }
            else if (vrednostCistoceSrednjeg2 < 100)
            {
                vrednostCistoceSrednjeg2 = vrednostCistoceSrednjeg2 + 20;
                if (vrednostCistoceSrednjeg2 > 50)
                {
                    vrednostCistoceSrednjeg2 = 100;
                }
                prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(5, vrednostCistoceSrednjeg2);
                return;
            }
        }

        // The upper-middle hit likewise goes first to upper-left 9, then upper-right 8, before
        // upper-middle 7.
        if (blendShapePozicija == 7)
        {
            float vrednostCistoceSrednjeg1 = prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(9);
            float vrednostCistoceSrednjeg2 = prljavstinaZubiSkinnedMeshRenderer.GetBlendShapeWeight(8);
            if (vrednostCistoceSrednjeg1 < 100)
            {
                vrednostCistoceSrednjeg1 = vrednostCistoceSrednjeg1 + 20;
                if (vrednostCistoceSrednjeg1 > 50)
                {
                    vrednostCistoceSrednjeg1 = 100;
                }
                prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(9, vrednostCistoceSrednjeg1);
                return;
            }
            else if (vrednostCistoceSrednjeg2 < 100)
            {
                vrednostCistoceSrednjeg2 = vrednostCistoceSrednjeg2 + 20;
                if (vrednostCistoceSrednjeg2 > 50)
                {
                    vrednostCistoceSrednjeg2 = 100;
                }
                prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(8, vrednostCistoceSrednjeg2);
                return;
            }
        }

        // Direct update of the region that was hit, using the same step-and-snap rule.
        vrednostCistocePojedinacno = vrednostCistocePojedinacno + 20f;
        if (vrednostCistocePojedinacno > 50)
        {
            vrednostCistocePojedinacno = 100;
        }

        prljavstinaZubiSkinnedMeshRenderer.SetBlendShapeWeight(blendShapePozicija, vrednostCistocePojedinacno);

        // Shows the close button and second hint after the hit that cleans the last region,
        // provided the teeth started dirty and this has not happened yet.
        if (DaLiJeZavrsioPranjeZuba() && prljaviSuMuZubi && !pokaziRuku)
        {
            pokaziRuku = true;
            closeDugme.SetActive(true);
            RukaTut2.SetActive(true);
        }
        
    }
}
