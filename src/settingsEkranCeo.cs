/*
 * On every enable, hides all restore buttons if "KupioIgru" is stored and shows them all
 * otherwise.
 */
using UnityEngine;

public class settingsEkranCeo : MonoBehaviour {
	public GameObject[] restoreDugme;

	void OnEnable(){

		ProveriDaLiJeIgraKupljena ();
	}
	public void ProveriDaLiJeIgraKupljena(){
		if(PlayerPrefs.HasKey("KupioIgru")){
			for(int i = 0; i < restoreDugme.Length; i++){
				restoreDugme[i].SetActive(false);
			}
		}else{
			for(int i = 0; i < restoreDugme.Length; i++){
				restoreDugme[i].SetActive(true);
			}
		}
	}
}
