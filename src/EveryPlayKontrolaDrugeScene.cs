/*
 * Runs the same recording toggle for a second scene, with one icon and one button. It has no flag
 * of its own: it reads and writes EveryPlayKontrola.snimaSe, so a state set in either scene
 * carries into the other. Unlike EveryPlayKontrola, its toggle never touches a KontrolaAnimacija.
 */
using UnityEngine;

public class EveryPlayKontrolaDrugeScene : MonoBehaviour {
	public Animator recordIcoPranjeZuba;
	public GameObject recordDugmePranjeZuba;
	
	public xmlParserDrugeScene xml;
	
	public KontrolaAnimacijaPranjeZuba animacijePranjeZuba;
	public KontrolaAnimacijaTusiranje animacijeTusiranje;
	
	void Awake(){ 
	}
	public void OsveziStanjeEveryPlay(){
		recordDugmePranjeZuba.SetActive(false);
	}
	private void PosaljiPorukuDaUgasiSlusanje(){
		if(animacijePranjeZuba != null){
			animacijePranjeZuba.PustiIdle();
		}
		if(animacijeTusiranje != null){
			animacijeTusiranje.PustiIdle(string.Empty);
		}
	}
	
	void Start(){
		OsveziStanjeEveryPlay ();
		// Reads the shared flag, so a recording started in the other scene shows as active here on
		// load.
		if(EveryPlayKontrola.snimaSe){
			recordIcoPranjeZuba.SetBool("snima",true);
		}else{
			recordIcoPranjeZuba.SetBool("snima",false);
		}
	}
	public void UpaliloSeDugme(){ 
		if(EveryPlayKontrola.snimaSe){
			recordIcoPranjeZuba.SetBool("snima",true);
		}else{
			recordIcoPranjeZuba.SetBool("snima",false);
		}
	}
	private string[] NaziviKlipova = new string[]{"My Talking Charlie - the cutest dog ever!!","My Talking Dog 2 - playing this game all day long!","I enjoy playing with Charlie!! He is just awesome!","My new favorite virtual pet is My talking Dog Charlie!"};
	
	public void SnimanjeDugme(){ 
		if(EveryPlayKontrola.snimaSe){
			ZaustaviSnimanje();
		}else{
			PokreniSnimanje();
		}
	}
	/// <summary>
	/// The idle calls are null-checked because this scene may assign only one of the two animation
	/// controllers.
	/// </summary>
	public void PokreniSnimanje(){ 
		PosaljiPorukuDaUgasiSlusanje ();
		EveryPlayKontrola.snimaSe = true;
		recordIcoPranjeZuba.SetBool("snima",true);
	}
	public void ZaustaviSnimanje(){ 
		if(GameObject.Find("Komunikacija") != null){
			GameObject.Find("Komunikacija").SendMessage("OnemoguciResume");
		}
		EveryPlayKontrola.snimaSe = false;
		recordIcoPranjeZuba.SetBool("snima",false);
	}
}
