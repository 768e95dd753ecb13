/*
 * Handles taps on a HUD camera screen: a press records the name of the object hit by a ray and
 * sets its buttonPressed animation, and a release on the same name runs the click and clears the
 * animation. Clicks go to paintScreen, and Escape only asks Komunikacija to dismiss Chartboost
 * when that flag is set.
 */
using UnityEngine;

public class ZaRoomDecorEkran : MonoBehaviour {
    public Camera HudCamera;


    CommunicationColoringPages com;

    public PaintScreen paintScreen;




    string rez2dKamera = string.Empty;

    string pom = string.Empty;

    SoundControl soundCtrl;

   /// <summary>
   /// Looks up com and soundCtrl on each enable; ClickOn uses soundCtrl without a null check, so a
   /// Sounds object must exist by then.
   /// </summary>
   void OnEnable()
   {
       if (GameObject.Find("CommunicationColoringPages") != null)
       {
           com = GameObject.Find("CommunicationColoringPages").GetComponent<CommunicationColoringPages>();

       }

       if (GameObject.Find("Sounds") != null)
       {
           soundCtrl = GameObject.Find("Sounds").GetComponent<SoundControl>();

       }
   }
    void OnDisable()
    {


    }


    // Use this for initialization
    void Start()
    {


    }



    void Update()
    {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Komunikacija.Chartboost)
            {
                if (GameObject.Find("Komunikacija") != null)
                {
                    GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
                }
            }
        }



        if (Input.GetMouseButtonDown(0))
        {
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
            ButtonAnim(rez2dKamera, 0);
        }
        else
        if (Input.GetMouseButtonUp(0))
        {

            string rez2d = RaycastFunct2DCamera(Input.mousePosition);

            // There is no time or drag test here, so any release on the same name clicks,
            // including two misses (both empty), which match no branch.
            if (rez2dKamera == rez2d)
            {
                ClickOn(rez2d);
            }

            ButtonAnim(rez2dKamera, 1);
        }



    }


    /// <summary>
    /// Matches by substring, so any name containing Button plays click sound 0; CeloDugmeButton is
    /// tested before tapToContinue, and the else allows one action per click.
    /// </summary>
    void ClickOn(string boxName)
    {
        if(boxName.Contains("Button"))soundCtrl.PustiZvuk(0);
        if (boxName.Contains("CeloDugmeButton"))
        {
            paintScreen.OpenRoomDecor();
        }
        else 
        if (boxName.Contains("tapToContinue"))
        {
            paintScreen.ReturnToShareScreen();
        }

    }


    /// <summary>
    /// Stores the pressed name in pom so the release clears that same object even if the pointer
    /// moved off it.
    /// </summary>
    void ButtonAnim(string arg, int on)
    {

        if (on == 0)
        {
            pom = arg;
            if (GameObject.Find(pom) != null)
            {
                if (GameObject.Find(pom).GetComponent<Animator>() != null)
                {
                    GameObject.Find(pom).GetComponent<Animator>().SetBool("buttonPressed", true);
                }
            }
        }
        else
        {
            if (GameObject.Find(pom) != null)
            {
                if (GameObject.Find(pom).GetComponent<Animator>() != null)
                {
                    GameObject.Find(pom).GetComponent<Animator>().SetBool("buttonPressed", false);
                }
            }
        }
    }

    string RaycastFunct2DCamera(Vector3 tach)
    {
        RaycastHit rezultatRaycasta;
       
		Ray ray3D =  HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);

        if (Physics.Raycast(ray3D, out rezultatRaycasta, 30))
        {

            return rezultatRaycasta.transform.name;
        }
        else
        {
            return string.Empty;
        }
    }
}
