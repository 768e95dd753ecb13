using UnityEngine;

/// <summary>
/// Holds only a scene reference for other scripts to read.
/// </summary>
public class AnimatorBinder : MonoBehaviour {

	public KontrolaAnimacijaTusiranje kontrolaAnimacijaTusiranje;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
