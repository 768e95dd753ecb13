/*
 * Runs the dialog shown after exercising. PlayGamesDugme opens the mini games through
 * kontrolaProtoka and then hides this object; xDugmePosleVezbanja and Back just hide it. It holds
 * the shared KontrolaDijaloga.aktivanDijalog flag while enabled, and since it closes itself with
 * SetActive(false), OnDisable is what clears the flag.
 */
using UnityEngine;

public class PosleVezbanjaDijalog : MonoBehaviour {

    public Camera HudCamera;
    string rez2dKamera;
    public KontrolaZvuka kojiZvuk;

    public KontrolaProtokaKrozEkrane kontrolaProtoka;

    string pom = string.Empty;

    void Start()
    {
        
    }

    void OnEnable()
    {
        // The flag is static and shared, so the last dialog disabled leaves it false.
        KontrolaDijaloga.aktivanDijalog = true;
    }

    void OnDisable()
    {
        KontrolaDijaloga.aktivanDijalog = false;
    }

    void Update()
    {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // With Chartboost set, Back only sends SkloniChartboost and the dialog stays open.
            if (Komunikacija.Chartboost)
            {
                if (GameObject.Find("Komunikacija") != null)
                {
                    GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
                }
            }
            else
            {
                this.gameObject.SetActive(false);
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

            // Press and release must name the same object; two misses give equal empty names that
            // match no button.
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

        if (imeObjekta == "xDugmePosleVezbanja")
        {
			this.gameObject.SetActive(false);
        }
        else if (imeObjekta == "PlayGamesDugme")
        {
            // The mini games open first, and the dialog is hidden afterwards, which also clears
            // the shared flag in OnDisable.
            kontrolaProtoka.UpaliMiniGames();

			this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// With on == 0, pom takes arg and dugmePritisnuto is set; any other value clears it on pom's
    /// object.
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
    /// string when nothing is hit.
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
