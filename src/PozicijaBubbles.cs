/*
 * Positions a bubble object on screen and turns clicks on bubble icons into screen or room
 * changes, outbound links and ad actions. Each time the object is enabled, OnEnable picks a
 * position from the saved panda size and whichever room object is active, then starts a short
 * coroutine that plays a looping sound. Update tracks mouse presses and releases through a raycast
 * from HudCamera. When both hit an object with the same name, KlikNa2DObjekat dispatches on that
 * name to kontrolaProtoka, to app store links or to the Komunikacija object.
 */
using UnityEngine;
using System.Collections;

public class PozicijaBubbles : MonoBehaviour {

	//pb279 - promenio sam Y vrednost pozicije zagushavanja bubble...

	public float YPozVel1;
	public float YPozVel2;
	public float YPozVel3;
	public float YPozVel4;
	public float YPozVel5;

	/// <summary>
	/// Room-dependent Y offset added to the base Y; recomputed on every enable.
	/// </summary>
	private float razlika;
	private float xPozicijaBubble;

	public GameObject dnevnaSoba;
	public GameObject kuhinjaSoba;
	public GameObject kupatiloSoba;
	public GameObject spavacaSoba;


	void OnDisable () {

		StopCoroutine("UpaliZvukBuube");
	}

	public Camera HudCamera;

	public KontrolaZvuka kojiZvuk;

	void OnEnable () {

		razlika = 0;
		// Reset on every enable because the bedroom branches subtract from it, so repeated enables
		// would otherwise keep shifting the bubble left.
		xPozicijaBubble = 100.5f;

		// A missing key falls back to size 1. A value outside 1 to 6 matches no branch, so the
		// position stays as it was.
		int VelicinaPande = PlayerPrefs.GetInt ("VelicinaPande", 1);
		
		if (VelicinaPande == 1) {

			// Rooms are tested in a fixed order and the first active one wins. If none is active,
			// razlika keeps the 0 set above. Example for size 1 in the kitchen: x stays 100.5 and
			// y becomes YPozVel1 + 1.2.
			if (ukljuciRazliku) {
				
				if (dnevnaSoba.activeInHierarchy) {
					razlika = 0.0f;
				} else if (kuhinjaSoba.activeInHierarchy) {
					razlika = 1.2f;
				} else if (kupatiloSoba.activeInHierarchy) {
					razlika = 0.2f;
				} else if (spavacaSoba.activeInHierarchy) {
					xPozicijaBubble -= 1.4f;
					razlika = -0.2f;
				}
			} else {
				razlika = 0f;
			}
			if (stariBubbles) {
				transform.position = new Vector3 (xPozicijaBubble, YPozVel1 + razlika, transform.position.z);
			} else {
				// With stariBubbles off, the position is rewritten with its own values, leaving
				// the bubble wherever it was placed.
				transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			}

		} else if (VelicinaPande == 2) {
			
			if (ukljuciRazliku) {
				
				if (dnevnaSoba.activeInHierarchy) {
					razlika = 0.0f;
				} else if (kuhinjaSoba.activeInHierarchy) {
					razlika = 0.5f;
				} else if (kupatiloSoba.activeInHierarchy) {
					razlika = 0f;
				} else if (spavacaSoba.activeInHierarchy) {
					xPozicijaBubble -= 1.4f;
					razlika = -0.7f;
				}
			} else {
				razlika = 0f;
			}
			if (stariBubbles) {
				transform.position = new Vector3 (xPozicijaBubble, YPozVel2 + razlika, transform.position.z);
			} else {
				transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			}
			
		} else if (VelicinaPande == 3) {
			
			if (ukljuciRazliku) {
				
				if (dnevnaSoba.activeInHierarchy) {
					razlika = 0.2f;
				} else if (kuhinjaSoba.activeInHierarchy) {
					razlika = 0.6f;
				} else if (kupatiloSoba.activeInHierarchy) {
					razlika = 0.0f;
				} else if (spavacaSoba.activeInHierarchy) {
					xPozicijaBubble -= 1.68f;
					razlika = -0.6f;
				}
			} else {
				razlika = 0f;
			}
			if (stariBubbles) {
				transform.position = new Vector3 (xPozicijaBubble, YPozVel3 + razlika, transform.position.z);
			} else {
				transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			}
			
		} else if (VelicinaPande == 4) {
			
			if (ukljuciRazliku) {
				
				if (dnevnaSoba.activeInHierarchy) {
					razlika = -1.5f;
				} else if (kuhinjaSoba.activeInHierarchy) {
					razlika = -0.5f;
				} else if (kupatiloSoba.activeInHierarchy) {
					razlika = -1.5f;
				} else if (spavacaSoba.activeInHierarchy) {
					// Example for size 4 in the bedroom: x becomes 100.5 - 2.68 = 97.82 and y
					// becomes YPozVel4 - 3.0.
					xPozicijaBubble -= 2.68f;
					razlika = -3.0f;
				}
			} else {
				razlika = 0f;
			}
			if (stariBubbles) {
				transform.position = new Vector3 (xPozicijaBubble, YPozVel4 + razlika, transform.position.z);
			} else {
				transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			}

		} else if (VelicinaPande == 5) {
			
			if (ukljuciRazliku) {
				
				if (dnevnaSoba.activeInHierarchy) {
					razlika = 0.0f;
				} else if (kuhinjaSoba.activeInHierarchy) {
					razlika = 0.0f;
				} else if (kupatiloSoba.activeInHierarchy) {
					razlika = 0.0f;
				} else if (spavacaSoba.activeInHierarchy) {
					xPozicijaBubble -= 2.68f;
					razlika = 0.0f;
				}
			} else {
				razlika = 0f;
			}
			if (stariBubbles) {
				transform.position = new Vector3 (xPozicijaBubble, YPozVel5 + razlika, transform.position.z);
			} else {
				transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			}

		} else if (VelicinaPande == 6) {
			
			if (ukljuciRazliku) {
				
				if (dnevnaSoba.activeInHierarchy) {
					razlika = 0.0f;
				} else if (kuhinjaSoba.activeInHierarchy) {
					razlika = 0.0f;
				} else if (kupatiloSoba.activeInHierarchy) {
					razlika = 0.0f;
				} else if (spavacaSoba.activeInHierarchy) {
					xPozicijaBubble -= 2.68f;
					razlika = 0.0f;
				}
			} else {
				razlika = 0f;
			}
			if (stariBubbles) {
				transform.position = new Vector3 (xPozicijaBubble, YPozVel5 + razlika, transform.position.z);
			} else {
				transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			}

		}	//VelicinaPande 6.... pb542

		// Started by its string name so that OnDisable can stop it by the same name.
		StartCoroutine ("UpaliZvukBuube");	//pb249
	}

	/// <summary>
	/// Waits 0.2 seconds before playing the loop. If the object is disabled first, OnDisable
	/// cancels the coroutine and no sound starts.
	/// </summary>
	IEnumerator UpaliZvukBuube() {

		yield return new WaitForSeconds (0.2f);
		
		if(this.gameObject.activeInHierarchy) {
			kojiZvuk.PustiLoop (91);
		}
	}

	public KontrolaProtokaKrozEkrane kontrolaProtoka;


	/// <summary>
	/// Name of the object hit on mouse down, kept until the matching mouse up.
	/// </summary>
	private string rez2dKamera = string.Empty;	//pb268 - za klikove na bubblove


	
	// Update is called once per frame
	void Update () {
					//pb268 - otkrivanje klikova na bubblove
		if (Input.GetMouseButtonDown (0)) {
			
			rez2dKamera = RaycastFunct2DCamera (Input.mousePosition);
			
		} else if (Input.GetMouseButtonUp (0)) {
			
			string rezS = RaycastFunct2DCamera (Input.mousePosition);
			
			// A click counts only when press and release land on an object with the same name, so
			// dragging off a bubble cancels it.
			if (rez2dKamera == rezS) {
				
				KlikNa2DObjekat (rezS);
				
			}
		}
	}

	/// <summary>
	/// Inspector switches: the first turns the per-room offsets on or off, the second turns
	/// repositioning on or off.
	/// </summary>
	public bool ukljuciRazliku = true;
	public bool stariBubbles = true;
	private void KlikNa2DObjekat (string imeObjekta) {	//pb268
		
		// Names are matched exactly, so renaming an icon object in the scene silently disables its
		// action.
		if (imeObjekta == "IcoKuhinjaBubble") {
			
			kontrolaProtoka.UpaliSobuKuhinju ();

		} else if (imeObjekta == "IcoKupatiloBubble") {

			kontrolaProtoka.PranjeZubaSoba ();
			
		} else if (imeObjekta == "IcoBolestanBuuble") {
			
			kontrolaProtoka.UpaliFrizider ();

		} else if (imeObjekta == "IcoVezbanjeBuuble") {

			kontrolaProtoka.TeretanaSoba ();
			
		} else if (imeObjekta == "IcoSmorenBubble") {
			
			kontrolaProtoka.UpaliMiniGames ();
			
		} else if (imeObjekta == "MashaDugme") {	//pb550 - dugmici za Masha Emma Dog Oscar
			
			// Each of these four buttons opens its store link and then hides all bubbles through
			// kontrolaProtoka.
			OtvoriMashu ();
			kontrolaProtoka.UgasiSveBubblove ();
			
		} else if (imeObjekta == "DogDugme") {
			
			OtvoriDog ();
			kontrolaProtoka.UgasiSveBubblove ();
			
		} else if (imeObjekta == "EmmaDugme") {
			
			OtvoriEmma ();
			kontrolaProtoka.UgasiSveBubblove ();
			
		} else if (imeObjekta == "OscarDugme") {
			
			OtvoriOskara();
			kontrolaProtoka.UgasiSveBubblove ();
			
		} else if (imeObjekta == "nativeAdDugme") {

			UnityEngine.Debug.Log ("nativeAdDugme");
			// Acts only when a Komunikacija object exists in the scene; otherwise the click does
			// nothing, and the bubbles stay shown.
			if (GameObject.Find ("Komunikacija") != null) {
				
				GameObject.Find ("Komunikacija").GetComponent<Komunikacija> ().OtvoriNativeAdDreaming ();
				kontrolaProtoka.UgasiSveBubblove ();
			}
		} else if (imeObjekta == "adchoiceDugme") {

			UnityEngine.Debug.Log ("adchoiceDugme");
			Application.OpenURL(Komunikacija.adAdChoiceUrlDreaming);
		}
	}

	private void OtvoriMashu () {
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.firstapp");
	}
	
	private void OtvoriDog () {
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.secondapp");
	}
	
	private void OtvoriEmma () {
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.thirdapp");
	}

	private void OtvoriOskara () {
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.fourthapp");
	}
	
	
	/// <summary>
	/// Casts a 3D physics ray from HudCamera through the given screen point and returns the name of
	/// the first collider hit within 30 units, or an empty string on a miss.
	/// </summary>
	private string RaycastFunct2DCamera (Vector3 tach) {	//pb268
		
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay (tach + Vector3.forward * 4.71f);
		
		// Cast the ray 30 meters.
		if (Physics.Raycast (ray, out hit, 30)) {
			return hit.transform.name;
		} 
		
		return string.Empty; // didn't hit anything
	}
}
