/*
 * Runs the dialog shown when coins run short, with a close button and a button leading to the coin
 * shop. It holds the shared KontrolaDijaloga.aktivanDijalog flag while enabled. Closing by Back or
 * xDugmeNotEnough resets Frizider7Potions.shopIzFrizidera to false before closing dialogs. GoDugme
 * instead opens the coin shop through kontrolaProtoka and closes dialogs without touching that
 * flag.
 */
using UnityEngine;

public class NotEnoughCoinsDijalog : MonoBehaviour {

    public Camera HudCamera;
    string rez2dKamera;
    public KontrolaZvuka kojiZvuk;

    public KontrolaProtokaKrozEkrane kontrolaProtoka;
    public KontrolaDijaloga kontrolaDijaloga;

    string pom = string.Empty;

    void Start()
    {
        
    }

    void OnEnable()
    {
        // Shared static flag; the last dialog to be disabled leaves it false.
        KontrolaDijaloga.aktivanDijalog = true;
    }

    void OnDisable()
    {
        KontrolaDijaloga.aktivanDijalog = false;
    }

    void Update()
    {
        //BACK DUGME TELEFONOVO
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // With Chartboost set, Back only sends SkloniChartboost; the fridge flag and the
            // dialogs stay as they are.
            if (Komunikacija.Chartboost)
            {
                if (GameObject.Find("Komunikacija") != null)
                {
                    GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
                }
            }
            else
            {
                //trqca mi za not enough coins iz frizidera, pa mi to sve ovo postaje previse sneaky a nemam vremena da 
                //svai dijalog trartje posebno, zato ovo...
                Frizider7Potions.shopIzFrizidera = false;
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

            // Only a press and release on the same object name count; release always clears the
            // press animation below.
            if (rez2dKamera == rez2dTreciKamera)
            {
                KlikNa2DObjekat(rez2dTreciKamera);
            }

            AnimacijaDugmeta(rez2dKamera, 1);
        }
    }

    void KlikNa2DObjekat(string imeObjekta)
    {
        // The sound plays before the name is matched, for every accepted release.
        kojiZvuk.PustiZvuk(0); //dugme

        if (imeObjekta == "xDugmeNotEnough")
        {
            Frizider7Potions.shopIzFrizidera = false;
            kontrolaDijaloga.UgasiDijaloge();
        }
        else if (imeObjekta == "GoDugme")
        {
            // The shop opens before dialogs close, and shopIzFrizidera keeps its value here,
            // unlike on the close paths.
            kontrolaProtoka.UpaliShopZaCoins();
            kontrolaDijaloga.UgasiDijaloge();
        }
    }

    /// <summary>
    /// With on == 0, arg is stored in pom and the button shows pressed; otherwise pom's object is
    /// released.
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
    /// Returns the hit transform's name within 30 units along the HudCamera ray, or an empty string
    /// on a miss.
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
