/*
 * Tracks whether recording is on in the static flag snimaSe and mirrors it onto two record-icon
 * Animators through their "snima" bool. SnimanjeDugme is the toggle: it first stops the waiting
 * and listening animations on KontrolaAnimacija, then calls PokreniSnimanje or ZaustaviSnimanje.
 * Starting returns the tooth-brushing and shower controllers to idle if they are assigned;
 * stopping sends "OnemoguciResume" to a "Komunikacija" object if one exists. On Start both record
 * buttons are deactivated and the icons are synced to the current flag.
 */
using UnityEngine;

public class EveryPlayKontrola : MonoBehaviour {
	public Animator recordIco;
	public Animator recordIcoGitara;
	public GameObject recordDugme;
	public GameObject recordDugmeGitara;
	 
	/// <summary>
	/// Static, so the state outlives this instance and is read and written by
	/// EveryPlayKontrolaDrugeScene as well.
	/// </summary>
	public static bool snimaSe = false;

	public xmlParser xml;

	public KontrolaAnimacija animacije;
	public KontrolaAnimacijaPranjeZuba animacijePranjeZuba;
	public KontrolaAnimacijaTusiranje animacijeTusiranje;
	void Awake(){ 
	}
	public void OsveziStanjeEveryPlay(){
		recordDugme.SetActive(false);
		recordDugmeGitara.SetActive(false);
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
		if(snimaSe){
			recordIco.SetBool("snima",true);
			recordIcoGitara.SetBool("snima",true);
		}else{
			recordIco.SetBool("snima",false);
			recordIcoGitara.SetBool("snima",false);
		}
	}
	/// <summary>
	/// Same icon sync as Start, without deactivating the buttons, so it can be called whenever the
	/// flag may have changed.
	/// </summary>
	public void UpaliloSeDugme(){ 
		if(snimaSe){
			recordIco.SetBool("snima",true);
			recordIcoGitara.SetBool("snima",true);
		}else{
			recordIco.SetBool("snima",false);
			recordIcoGitara.SetBool("snima",false);
		}
	}
	private string[] NaziviKlipova = new string[]{"My Talking Charlie - the cutest dog ever!!","My Talking Dog 2 - playing this game all day long!","I enjoy playing with Charlie!! He is just awesome!","My new favorite virtual pet is My talking Dog Charlie!"};

	public void SnimanjeDugme(){ 
		animacije.ZaustaviCekanje (1);
		animacije.UgasiSlushanje ();
		if(snimaSe){
			ZaustaviSnimanje();
		}else{
			PokreniSnimanje();
		}
	}
	public void PokreniSnimanje(){ 
		PosaljiPorukuDaUgasiSlusanje ();
		snimaSe = true;
		recordIco.SetBool("snima",true);
		recordIcoGitara.SetBool("snima",true);
	}
	/// <summary>
	/// Repeats the animation stops from SnimanjeDugme, so a direct call still leaves the dog out of
	/// its waiting and listening states.
	/// </summary>
	public void ZaustaviSnimanje(){ 
		animacije.ZaustaviCekanje (1);
		animacije.UgasiSlushanje (); 
		if(GameObject.Find("Komunikacija") != null){
			GameObject.Find("Komunikacija").SendMessage("OnemoguciResume");
		}
		snimaSe = false;
		recordIco.SetBool("snima",false);
		recordIcoGitara.SetBool("snima",false);
	}
}
