/*
 * Each time the object is enabled, shows one randomly picked selfie character and hides the rest,
 * drawing indices without replacement from a static list in Komunikacija.
 */
using UnityEngine;

public class ChooseSelfieCharacter : MonoBehaviour {

	public GameObject[] SelfieCharacters;
	// Use this for initialization
	void Start () {
		
	}

	void OnEnable () {
		int brojSelfiCharactera = SelfieCharacters.Length;

		// The pool is refilled with 0..n-1 only once empty, so with three characters each shows
		// once before the pool restarts.
		if (Komunikacija.listOfNotShownShownSelfieCharacters.Count == 0) {
			for (int i = 0; i < brojSelfiCharactera; i++) {
				Komunikacija.listOfNotShownShownSelfieCharacters.Add(i);
			}
		}

		int rand = Random.Range(0,Komunikacija.listOfNotShownShownSelfieCharacters.Count);

		for (int i = 0; i < SelfieCharacters.Length; i++) {
			SelfieCharacters[i].SetActive(false);
		}

		SelfieCharacters[Komunikacija.listOfNotShownShownSelfieCharacters[rand]].SetActive(true);

		Komunikacija.listOfNotShownShownSelfieCharacters.RemoveAt(rand);

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
