/*
 * Shows a modal dialog that offers up to two games from a fixed package list, or shows a thank-you
 * variant when no package qualifies. Each time it is enabled, it looks up Komunikacija, raises the
 * shared KontrolaDijaloga.aktivanDijalog flag, picks and localizes the offered games, and sets
 * Time.timeScale to 0. Disabling it clears the flag and sets timeScale back to 1. Update handles
 * Back, and treats a tap as a click only when press and release hit the same collider through
 * HudCamera. Game buttons open the package chosen during setup and then close the dialogs.
 */
using UnityEngine;

public class CestitkaDijalog2 : MonoBehaviour {

    /// <summary>
    /// Index i here matches index i of both slot arrays and of
    /// brojkeZaLokalizacijuSpecialOfferDialogAppsImena, so those arrays need at least four entries.
    /// </summary>
    public static string[] listOfSpecialOfferDialogAppsPackages = 
    {
        "com.mytalkingladydog.virtualpet",
        "com.mytooth.virtualpet",
        "com.mytalkingpanda.virtualpet",
        "com.mytalkingelephant.virtualpet"
    };

    /// <summary>
    /// Element 0's grandparent is the container for the whole first slot, and it is shown or hidden
    /// as a unit.
    /// </summary>
    public GameObject[] nizIgaraPrvaPozicija;
    public GameObject[] nizIgaraDrugaPozicija;

    public Camera HudCamera;
    string rez2dKamera;
    public KontrolaZvuka kojiZvuk;

    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    public KontrolaDijaloga kontrolaDijaloga;

    public GameObject zahvalnicaVarijanta;
    public GameObject offerVarijanta;

    public TextMesh zahvalnicaTitle;
    public TextMesh offerTitle;
    public TextMesh offerText;
    public xmlParser parser;

    /// <summary>
    /// Stays null when no object named Komunikacija exists; the game buttons then only close the
    /// dialogs.
    /// </summary>
    private Komunikacija kom;

    //PRVO MESTO ZA IGRU IZ LIST IGARA KOJA NIJE INSTALIRANA
    int indeksNeistaliranePrveIgre;
    //DRUGO MESTO ZA IGRU IZ LIST IGARA KOJA NIJE INSTALIRANA
    int indeksNeistaliraneDrugeIgre;

    /// <summary>
    /// Entry i is passed to parser.VratiMiTekst2 to fill the igra_name label for package i in both
    /// slots.
    /// </summary>
    int[] brojkeZaLokalizacijuSpecialOfferDialogAppsImena = 
    {
        79, 183, 80, 83
    };

    /// <summary>
    /// Holds the name of the pressed button, so release un-presses that object even if the pointer
    /// has moved.
    /// </summary>
    string pom = string.Empty;

    void Start()
    {
    }

    
    void OnEnable()
    {
        if(GameObject.Find("Komunikacija") != null)
        {
            kom = GameObject.Find("Komunikacija").GetComponent<Komunikacija>();
        }

        KontrolaDijaloga.aktivanDijalog = true;

        PodesiDrugiSpecialOfferDijalog();

        // Pauses scaled time while the dialog is open; OnDisable sets it back to 1.
        Time.timeScale = 0;
    }

    void OnDisable()
    {
        // The flag is static and shared by other dialogs, so the dialog disabled last decides its
        // value.
        KontrolaDijaloga.aktivanDijalog = false;

        Time.timeScale = 1;
    }

    void Update()
    {
        //BACK DUGME TELEFONOVO
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // While Chartboost is set, Back only sends SkloniChartboost and leaves this dialog
            // open.
            if (Komunikacija.Chartboost)
            {
                if (GameObject.Find("Komunikacija") != null)
                {
                    GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
                }
            }
            else
            {
                kontrolaDijaloga.UgasiDijaloge();
            }
        }

        //2DObject klik
        if (Input.GetMouseButtonDown(0))
        {
            //vrsim detekciju koja dugmad su pritisnuta za 2d grafiku tj objekte
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);

            AnimacijaDugmeta(rez2dKamera, 0);

        }
        else if (Input.GetMouseButtonUp(0))
        {
            string rez2dTreciKamera = RaycastFunct2DCamera(Input.mousePosition);

            // Pressing one button and releasing over another fires nothing. Two misses compare
            // equal as empty strings, and an empty string matches no button.
            if (rez2dKamera == rez2dTreciKamera)
            {
                KlikNa2DObjekat(rez2dTreciKamera);
            }

            AnimacijaDugmeta(rez2dKamera, 1);
        }
    }

    void KlikNa2DObjekat(string imeObjekta)
    {
        kojiZvuk.PustiZvuk(0); //dugme

        if (imeObjekta == "xDugme")
        {
            kontrolaDijaloga.UgasiDijaloge();
        }
        else if (imeObjekta == "OkDugmeCestitka")
        {
            kontrolaDijaloga.UgasiDijaloge();
        }
        else if (imeObjekta == "Igra1")
        {
            if (kom != null)
            {
                // The index is the one chosen in PodesiDrugiSpecialOfferDijalog; the button is
                // only visible when that slot was filled.
                kom.OtvoriExternuIgru(listOfSpecialOfferDialogAppsPackages[indeksNeistaliranePrveIgre]);
            }
            kontrolaDijaloga.UgasiDijaloge();
        }
        else if (imeObjekta == "Igra2")
        {
            if (kom != null)
            {
                kom.OtvoriExternuIgru(listOfSpecialOfferDialogAppsPackages[indeksNeistaliraneDrugeIgre]);
            }
            kontrolaDijaloga.UgasiDijaloge();
        }
    }

    /// <summary>
    /// With on == 0, arg is stored in pom and dugmePritisnuto is set; any other value clears it on
    /// pom's object and ignores arg.
    /// </summary>
    void AnimacijaDugmeta(string arg, int on)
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
    /// Casts through the screen point with 4.71 added to z, up to 30 units, and returns the hit
    /// transform's name, or an empty string on a miss.
    /// </summary>
    string RaycastFunct2DCamera(Vector3 tach)
    {
        RaycastHit pogodak;
        Vector3 FarPlane = Vector3.forward * 4.71f;
        Ray rej = HudCamera.ScreenPointToRay(tach + FarPlane);

        if (Physics.Raycast(rej, out pogodak, 30f))
        {
            return pogodak.transform.name;
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Fills the slots in package order with packages whose PlayerPrefs int is 0 or missing.
    /// Example: if only packages 0 and 2 are nonzero, package 1 goes to slot one, package 3 to slot
    /// two, and counter ends at 2. A third qualifying package is ignored.
    /// </summary>
    void PodesiDrugiSpecialOfferDijalog()
    {
        LokalizujTekstoveDijaloga();

        int counter = 0;

        nizIgaraPrvaPozicija[0].transform.parent.gameObject.transform.parent.gameObject.SetActive(false);
        nizIgaraDrugaPozicija[0].transform.parent.gameObject.transform.parent.gameObject.SetActive(false);

        // Every button is switched off first, so buttons from an earlier opening do not stay
        // visible.
        for(int i=0;i<listOfSpecialOfferDialogAppsPackages.Length;i++)
        {
            nizIgaraPrvaPozicija[i].SetActive(false);
            nizIgaraDrugaPozicija[i].SetActive(false);

            if(PlayerPrefs.GetInt(listOfSpecialOfferDialogAppsPackages[i],0) == 0)
            {
                if(counter == 0)
                {
                    nizIgaraPrvaPozicija[i].SetActive(true);
                    counter = 1;
                    indeksNeistaliranePrveIgre = i;
                }
                else if(counter == 1)
                {
                    nizIgaraDrugaPozicija[i].SetActive(true);
                    counter = 2;
                    indeksNeistaliraneDrugeIgre = i;
                }
                else
                {

                }
            }
        }

        // Only one variant ends up active: the offer when counter is above 0, otherwise the
        // thank-you variant.
        offerVarijanta.SetActive(false);
        zahvalnicaVarijanta.SetActive(false);

        if(counter > 0)
        {
            offerVarijanta.SetActive(true);

            if(counter == 1)
            {
                nizIgaraPrvaPozicija[0].transform.parent.gameObject.transform.parent.gameObject.SetActive(true);
            }
            else if(counter == 2)
            {
                nizIgaraPrvaPozicija[0].transform.parent.gameObject.transform.parent.gameObject.SetActive(true);
                nizIgaraDrugaPozicija[0].transform.parent.gameObject.transform.parent.gameObject.SetActive(true);
            }
        }
        else
        {
            zahvalnicaVarijanta.SetActive(true);
        }

    }

    void LokalizujTekstoveDijaloga()
    {
        zahvalnicaTitle.text = parser.VratiMiTekst2(185);
        offerTitle.text = parser.VratiMiTekst2(185);

        offerText.text = parser.VratiMiTekst2(186);

        // Uses the first array's length to index the second array and the id table, so both must
        // be at least that long.
        for(int i=0;i<nizIgaraPrvaPozicija.Length;i++)
        {
            nizIgaraPrvaPozicija[i].transform.Find("igra_name").GetComponent<TextMesh>().text = parser.VratiMiTekst2(brojkeZaLokalizacijuSpecialOfferDialogAppsImena[i]);
            nizIgaraDrugaPozicija[i].transform.Find("igra_name").GetComponent<TextMesh>().text = parser.VratiMiTekst2(brojkeZaLokalizacijuSpecialOfferDialogAppsImena[i]);
        }
    }
}
