/*
 * Runs a locked-item dialog with a close button and a buy button. Enabling it raises the shared
 * KontrolaDijaloga.aktivanDijalog flag and calls PodesiSe; disabling it clears the flag. Back
 * either sends SkloniChartboost to Komunikacija while Chartboost is set, or closes dialogs through
 * kontrolaDijaloga. Buying checks novaCena with kontrolaNovcica: with enough coins the dialogs
 * close, otherwise kontrolaProtoka opens the not-enough-coins dialog.
 */
using UnityEngine;

public class LockedUntilDijalog : MonoBehaviour {


    public CoinsKontroler kontrolaNovcica;
    public Camera HudCamera;
    string rez2dKamera;
    int novaCena;
    public TextMesh brojLevela;
    public TextMesh cena;
    public GameObject DnevnaSobaDecor;
    public GameObject KuhinjaSobaDecor;
    public GameObject KupatiloSobaDecor;
    public GameObject SpavacaSobaDecor;
    public GameObject DressUpSoba;
    public KontrolaZvuka kojiZvuk;

    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    public KontrolaDijaloga kontrolaDijaloga;

    string pom = string.Empty;

    void OnEnable()
    {
        // Static and shared with the other dialogs, so whichever dialog is disabled last sets its
        // final value.
        KontrolaDijaloga.aktivanDijalog = true;
        
        PodesiSe();
    }

    void OnDisable()
    {
        KontrolaDijaloga.aktivanDijalog = false;
    }

    public void PodesiSe()
    {
    }

    void Update()
    {

        // Back is checked before the tap logic, and both can act in the same frame.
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
                kontrolaDijaloga.UgasiDijaloge();
        }  }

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

            // A click needs press and release on the same object; two misses give equal empty
            // names that match no button.
            if (rez2dKamera == rez2dTreciKamera)
            {
                KlikNa2DObjekat(rez2dTreciKamera);
            }

            AnimacijaDugmeta(rez2dKamera, 1);
        }
    }

    void KlikNa2DObjekat(string imeObjekta)
    {
        if(imeObjekta == "xDugme")
        {
            // The sound plays only here and on the not-enough-coins path, not when the coin check
            // succeeds.
            kojiZvuk.PustiZvuk(0); //dugme
            kontrolaDijaloga.UgasiDijaloge();
        }
        else if(imeObjekta == "BuyNowDugme")
        {
            // Dialogs close only when ProveriDaLiImaDovoljnoKoina returns true for novaCena.
            if(kontrolaNovcica.ProveriDaLiImaDovoljnoKoina(novaCena))
            {
                kontrolaDijaloga.UgasiDijaloge();
            }
            else
            {
                kojiZvuk.PustiZvuk(0); //dugme
                Debug.Log("NEMa PARA OTVARAM SHOP");
                kontrolaProtoka.UpaliNotEnoughCoinsDijalog();
            }
        }
           
    }

    /// <summary>
    /// With on == 0, arg is recorded in pom and dugmePritisnuto is set; other values clear it on
    /// pom's object.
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
    /// Returns the name of the collider hit within 30 units along the HudCamera ray, or an empty
    /// string on a miss.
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
}
