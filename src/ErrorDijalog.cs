/*
 * Runs a dismissible error dialog in which Escape, or a click on the object named xDugmeError or
 * OkDugme, hides the dialog and re-enables the loader. Clicks are found by raycasting through the
 * HUD camera on mouse down and counted only if the same object is hit again on release.
 */
using UnityEngine;

public class ErrorDijalog : MonoBehaviour {
	public Camera HudCamera;
	private string rez2dKamera;
	public GameObject loader;
	private string pom = string.Empty;
	void Start () {
		
	}
	
	void Update () {
		if (Input.GetKeyUp(KeyCode.Escape)) {
			loader.SetActive(true);
			gameObject.SetActive(false);
		}

		if (Input.GetMouseButtonDown(0)){

			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
			AnimacijaDugmeta(rez2dKamera,0);
			
		}else if (Input.GetMouseButtonUp(0)){
			
			string pomstring = RaycastFunct2DCamera(Input.mousePosition);
			
			
			// The release must hit the same object name as the press, so dragging off a button
			// before letting go cancels the click.
			if (rez2dKamera == pomstring ){
				KlikNa2DObjekat(pomstring);
				
			}
			AnimacijaDugmeta(rez2dKamera,1);
		}
	}

	private void AnimacijaDugmeta(string arg, int on) {
		if (on == 0) {
			// Remembers the pressed name, because the release call ignores arg and resets the
			// animator of this stored object.
			pom = arg;

			if (GameObject.Find(pom) != null) {
				if (GameObject.Find(pom).GetComponent<Animator>() != null) {
					GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", true);
				}
			}
		}else if (GameObject.Find(pom) != null) {
			if (GameObject.Find(pom).GetComponent<Animator>() != null) {
				GameObject.Find(pom).GetComponent<Animator>().SetBool("dugmePritisnuto", false);
			}
		}
	}

	private void KlikNa2DObjekat(string imeObjekta){

		if (imeObjekta == "xDugmeError") {
			loader.SetActive(true);
			gameObject.SetActive(false);
		}
		else if (imeObjekta == "OkDugme") {
			loader.SetActive(true);
			gameObject.SetActive(false);
		}
		
	}
	private string RaycastFunct2DCamera(Vector3 tach){
		RaycastHit hit;
		Ray ray = HudCamera.ScreenPointToRay(tach+(Vector3.forward*4.71f));
		
		if (Physics.Raycast(ray, out hit, 30f)){
			return hit.transform.name;
		}
		return string.Empty;
	}
}
