/*
 * Hides its own GameObject when xDugme or OKDugme is tapped, using a press/release raycast through
 * HudCamera. It sets no shared dialog flag, leaves Time.timeScale alone and does not react to
 * Back.
 */
using UnityEngine;

public class CheckInternetConncetion : MonoBehaviour {


    public Camera HudCamera;
    /// <summary>
    /// Name hit on press; only a release on the same name counts as a click.
    /// </summary>
    string rez2dKamera;
    public KontrolaZvuka kojiZvuk;

    /// <summary>
    /// Name of the pressed button; release un-presses this object, whatever the pointer is over by
    /// then.
    /// </summary>
    string pom = string.Empty;

    void Start()
    {
        
    }

    void Update()
    {

        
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

            // Two misses also match, so KlikNa2DObjekat receives an empty name, plays the sound
            // and hides nothing.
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
            // Deactivating the object stops Update, so no more taps are read until something
            // re-enables it.
            this.gameObject.SetActive(false);
        }
        else if (imeObjekta == "OKDugme")
        {
            this.gameObject.SetActive(false);
        }
    }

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
    /// Ray from HudCamera through the screen point plus 4.71 on z, limited to 30 units; returns the
    /// hit name or an empty string.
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
