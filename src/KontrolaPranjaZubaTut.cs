/*
 * Drives the tutorial tooth-brushing screen: a mouse or touch press on the object named "Cetkica"
 * starts a drag in which the brush follows the pointer, tilts by screen band, plays a loop sound
 * when moved fast and leaves paste foam wherever its tip ray hits a collider whose name contains
 * "UstaKol". While dragging, the tip's offset from the mouth drives the panda and food-piece
 * animators. On release the brush, food pieces and foam are reset, and the job counts as done only
 * when every komadiciHrane object is inactive. Then the close button, effect, energy update and
 * second hand hint appear. A repeating reminder sound runs from OnEnable, pauses while the brush
 * is held and restarts after each release.
 */
using UnityEngine;
using System.Collections;

public class KontrolaPranjaZubaTut : MonoBehaviour
{
    public KontrolaEnergijaTut energije;
    public KontrolaZvuka kojiZvuk;
    public Camera HudCamera;
    public Animator avatarPanda;
    public GameObject penaPasta;
    public Animator avatarKomadiciDole;
    /// <summary>
    /// Food-piece objects that other code hides; brushing is finished only when every one is
    /// inactive in the hierarchy.
    /// </summary>
    public GameObject[] komadiciHrane;
    public GameObject efekatZubi;

    private string rez2dKamera;
    /// <summary>
    /// True from a press that hits "Cetkica" until the next mouse release, and reset in OnDisable;
    /// Update moves the brush only while it is set.
    /// </summary>
    private bool UzeoCetkicu;            
    public Transform CetkicaCelaTransform;
    public Transform drzacPene;

    public Transform pozicijaUsta;

    public Transform vrhCetkice;
    
    /// <summary>
    /// Brush rest pose, captured on each enable and restored on release and disable.
    /// </summary>
    Vector3 pocetnaPozCetkica;
    Quaternion pocetRot;


    public Transform komadiciHraneDole;
    public Transform komadiciHraneGore;
    /// <summary>
    /// World positions of the two food-piece groups, captured once in Start and restored on grab
    /// and release.
    /// </summary>
    Vector3 pocetnaPozKomDole;
    Vector3 pocetnaPozKomGore;

    /// <summary>
    /// Speed threshold for the brushing loop sound, in the units computed in Update.
    /// </summary>
    private float granica = 0.5f;

    float scaleSredine;
    float pomVrednost;
    /// <summary>
    /// brojac counts frames in which the tip ray hits a mouth collider, and brojac1 counts spawned
    /// foam pieces; neither is ever reset.
    /// </summary>
    int brojac = 0;
    int brojac1;

    RaycastHit hit;
    float brzinaKretanja;
    /// <summary>
    /// Latch so the loop sound starts once per crossing above granica rather than every fast frame.
    /// </summary>
    bool prekoGranice;

    public GameObject closeDugme;
    public GameObject RukaTut;
    public GameObject RukaTut2;
    

    
    void Start()
    {
        pocetnaPozKomDole = komadiciHraneDole.position;
        pocetnaPozKomGore = komadiciHraneGore.position;

    }

    void OnEnable()
    {
        closeDugme.SetActive(false);
        avatarPanda.SetBool("PoceoPranje", false);
        avatarPanda.SetBool("OpraoZube", false);
        // Reminder sound first fires 4.2 s after enabling, then every 6.3 s until cancelled by a
        // grab.
        InvokeRepeating("ZvukKadNijeOpraoZube", 4.2f, 6.3f);

        // OnDisable restores this pose before any later OnEnable reads it, so each capture sees
        // the brush at rest.
        pocetnaPozCetkica = CetkicaCelaTransform.position;
        pocetRot = CetkicaCelaTransform.rotation;

        // Horizontal 0 and vertical 2 are the food-piece animator's resting values, also set again
        // on release.
        avatarKomadiciDole.SetFloat("komadiciHranaVodo", 0);
        avatarKomadiciDole.SetFloat("komadiciHranaUspra", 2);
    }

    void OnDisable()
    {
        CancelInvoke("ZvukKadNijeOpraoZube");
        UnistiPenu();
        UzeoCetkicu = false;
        CetkicaCelaTransform.position = pocetnaPozCetkica;
        CetkicaCelaTransform.rotation = pocetRot;

    }



    void Update()
    {
        if (UzeoCetkicu)
        {
            Vector3 pozPre = CetkicaCelaTransform.position;
            // A screen point at depth 17 in front of the HUD camera becomes a world point; the
            // brush keeps its x and y but is pinned to z = -8.
            Vector3 ntachpomoc = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 17f);
            Vector3 worldPoint = HudCamera.ScreenToWorldPoint(ntachpomoc);
            CetkicaCelaTransform.position = new Vector3(worldPoint.x, worldPoint.y, -8f);

            // Scaled speed in units per second: moving 0.3 units in a 0.02 s frame gives 0.05 *
            // 0.3 / 0.02 = 0.75, above the 0.5 threshold.
            brzinaKretanja = (0.05f * (Vector3.Distance(CetkicaCelaTransform.position, pozPre)) / Time.deltaTime);

            // At exactly 0.5 neither branch runs, so the latch keeps its state.
            if (brzinaKretanja > granica && prekoGranice == false)
            {
                prekoGranice = true;
                kojiZvuk.PustiLoop(30);
            }
            else if (brzinaKretanja < granica && prekoGranice == true)
            {
                prekoGranice = false;
            }

            Quaternion rotacija;
            // Target tilt depends on the brush's local height band; an Euler x of 380 is the same
            // as 20 degrees, and left of world x 101 the lower band also adds a 20 degree yaw.
            if (CetkicaCelaTransform.localPosition.y > 0.18f && CetkicaCelaTransform.localPosition.y < 0.22f)
            {
                if (CetkicaCelaTransform.position.x < 101f)
                {
                    rotacija = Quaternion.Euler(380, 20, 90);
                }
                else
                {
                    rotacija = Quaternion.Euler(380, 0, 90);
                }
            }
            else if (CetkicaCelaTransform.localPosition.y > 0.23f && CetkicaCelaTransform.localPosition.y < 0.26f)
            {
                rotacija = Quaternion.Euler(330, 8, 88);

            }
            else
            {
                rotacija = Quaternion.Euler(355, 8, 88);

            }

            // Eases towards the target instead of snapping; at 60 fps each frame covers about a
            // sixth of the remaining angle.
            CetkicaCelaTransform.rotation = Quaternion.Lerp(CetkicaCelaTransform.rotation, rotacija, Time.deltaTime * 10f);



            // The ray goes from the brush tip straight along +z, so only mouth colliders behind
            // the tip in depth count as a hit.
            if (Physics.Raycast(vrhCetkice.position, Vector3.forward, out hit))
            {
                if (hit.collider.name.Contains("UstaKol"))
                {
                    brojac++;
                    // Foam spawns on every fifth hit frame; with brojac1 alternating, only every
                    // second piece, about one per ten hit frames, gets its capsule collider
                    // enabled.
                    if (brojac % 5 == 0)
                    {
                        brojac1++;

                        GameObject penaPomoc = Instantiate(penaPasta, vrhCetkice.position, rotacija);
                        penaPomoc.transform.parent = drzacPene;

                        if (brojac1 % 2 == 0)
                        {
                          
                            penaPomoc.GetComponent<CapsuleCollider>().enabled = true;
                        }
                        // Each mouth region moves the foam to its own depth relative to the
                        // holder, and the lower side regions also lift it by 0.1.
                        if (hit.collider.gameObject.name == "UstaKolDoleDesno")
                        {
                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x, penaPomoc.transform.position.y + 0.1f, drzacPene.transform.position.z + 0.7f);
                        }
                        else if (hit.collider.gameObject.name == "UstaKolDoleLevo")
                        {
                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x, penaPomoc.transform.position.y + 0.1f, drzacPene.transform.position.z + 0.7f);
                        }
                        else if (hit.collider.gameObject.name == "UstaKolDoleSredina")
                        {
                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x, penaPomoc.transform.position.y, drzacPene.transform.position.z + 0.1f);
                        }
                        else if (hit.collider.gameObject.name == "UstaKolGoreLevo")
                        {
                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x, penaPomoc.transform.position.y, drzacPene.transform.position.z + 0.3f);
                        }
                        else if (hit.collider.gameObject.name == "UstaKolGoreDesno")
                        {
                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x, penaPomoc.transform.position.y, drzacPene.transform.position.z + 0.3f);
                        }
                        else if (hit.collider.gameObject.name == "UstaKolGoreSredina")
                        {
                            penaPomoc.transform.position = new Vector3(penaPomoc.transform.position.x, penaPomoc.transform.position.y, drzacPene.transform.position.z + 0f);
                        }
                        // The foam prefab is rescaled to a random uniform size between 0.02 and
                        // 0.03 on each spawn.
                        float velicina = Random.Range(0.02f, 0.03f);
                        penaPomoc.transform.localScale = new Vector3(velicina, velicina, velicina);
                    }
                    
                }
               
            }


            Vector2 ustaPoz = new Vector2(pozicijaUsta.position.x, pozicijaUsta.position.y);
            Vector2 vrhCetke = new Vector2(vrhCetkice.position.x, vrhCetkice.position.y);


            // Tip offset from the mouth in world x and y; scaled down by 1.5 and 3, so a tip 0.75
            // right of the mouth sends 0.5 horizontally.
            float pomeranjeUstaVodoravno = vrhCetke.x - ustaPoz.x;
            float pomeranjeUstaUspravno = vrhCetke.y - ustaPoz.y;
            avatarPanda.SetBool("OpraoZube", false);
            avatarPanda.SetBool("PoceoPranje", true);
            avatarPanda.SetFloat("PomeranjeUstaVodoravno", pomeranjeUstaVodoravno / 1.5f);
            avatarPanda.SetFloat("PomeranjeUstaUspravno", pomeranjeUstaUspravno / 3f);
            avatarKomadiciDole.SetFloat("komadiciHranaVodo", pomeranjeUstaVodoravno / 1.5f);
            avatarKomadiciDole.SetFloat("komadiciHranaUspra", pomeranjeUstaUspravno / 3f);

        }


        // Any press hides the finished-teeth effect, even one that misses the brush.
        if (Input.GetMouseButtonDown(0))
        {
            efekatZubi.SetActive(false);

            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
            if (rez2dKamera == "Cetkica")
            {
                // Stops a pending idle reset from a previous success so it cannot clear the
                // brushing animation mid-drag.
                StopCoroutine("PustiIdlePranjeZuba");
                CancelInvoke("ZvukKadNijeOpraoZube");
                UzeoCetkicu = true;
                RukaTut.SetActive(false);
                avatarPanda.SetBool("OpraoZube", false);
                avatarPanda.SetBool("PoceoPranje", true);
                kojiZvuk.PustiZvuk(54);

                komadiciHraneDole.position = pocetnaPozKomDole;
            }
            else if (rez2dKamera == "")
            {

            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // Release is handled only if a drag was active, so stray releases change nothing.
            string rez2dKamera1 = RaycastFunct2DCamera(Input.mousePosition);
            if (UzeoCetkicu)
            {
                UnistiPenu();
                UzeoCetkicu = false;
                CetkicaCelaTransform.position = pocetnaPozCetkica;
                CetkicaCelaTransform.rotation = pocetRot;
                komadiciHraneDole.position = pocetnaPozKomDole;
                komadiciHraneGore.position = pocetnaPozKomGore;

                avatarKomadiciDole.SetFloat("komadiciHranaVodo", 0);
                avatarKomadiciDole.SetFloat("komadiciHranaUspra", 2);

                // Checks completion only on release, so hiding the last food piece mid-drag shows
                // nothing until the pointer lifts.
                if (DaLiJeZavrsioPranjeZuba()) 
                {
                    closeDugme.SetActive(true);
                    avatarPanda.SetBool("PoceoPranje", false);
                    avatarPanda.SetBool("OpraoZube", true);
                    efekatZubi.SetActive(true);
                    energije.OpraniZubi();
                    StartCoroutine("PustiIdlePranjeZuba");
                    kojiZvuk.PustiZvuk(26);
                    RukaTut2.SetActive(true);
                }
                else
                {
                    avatarPanda.SetBool("OpraoZube", false);
                    avatarPanda.SetBool("PoceoPranje", false);
                    efekatZubi.SetActive(false);
                    Debug.Log("NIJe");
                    // Cancelled first so repeated failed releases never stack several repeating
                    // reminders.
                    CancelInvoke("ZvukKadNijeOpraoZube");
                    InvokeRepeating("ZvukKadNijeOpraoZube", 4.2f, 6.3f);
                }


            }
            else if (rez2dKamera == "")
            {

            }

        }

    }

    /// <summary>
    /// Reminder tick: sound 83 while any food piece is still active, sound 26 once all are hidden.
    /// </summary>
    private void ZvukKadNijeOpraoZube()
    {
        if (!DaLiJeZavrsioPranjeZuba())
        {
            kojiZvuk.PustiZvuk(83);
        }
        else
        {
            kojiZvuk.PustiZvuk(26);
        }
    }

    /// <summary>
    /// After 2.04 s of the success pose, clears both animator flags to return to idle and restarts
    /// the reminder cycle.
    /// </summary>
    IEnumerator PustiIdlePranjeZuba()
    {
        yield return new WaitForSeconds(2.04f);
        avatarPanda.SetBool("OpraoZube", false);
        avatarPanda.SetBool("PoceoPranje", false);
        CancelInvoke("ZvukKadNijeOpraoZube");
        InvokeRepeating("ZvukKadNijeOpraoZube", 4.2f, 6.3f);

    }

    /// <summary>
    /// Returns false at the first active piece and also for an empty array, since daLi stays false
    /// when the loop never runs; true only when there is at least one piece and all are inactive.
    /// </summary>
    bool DaLiJeZavrsioPranjeZuba()
    {
        bool daLi = false;

        for (int i = 0; i < komadiciHrane.Length; i++)
        {
            if (komadiciHrane[i].activeInHierarchy == false)
            {
                daLi = true;
            }
            else
            {
                return false;
            }
        }

        if (daLi)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Destroy is deferred to the end of the frame, so childCount stays fixed while the loop walks
    /// every foam child.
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
    /// Casts from the HUD camera through the pointer up to 30 units and returns the hit transform's
    /// name, or an empty string on a miss.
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

}
