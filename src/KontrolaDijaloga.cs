/*
 * Shows one dialog at a time from an array, or closes them all. Opening one quiets the animation
 * and clears bubbles. Closing restores normal time scale and plays idle when the 3D scene is
 * visible.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ArabicSupport;



public class KontrolaDijaloga : MonoBehaviour
{
    public static bool aktivanDijalog;
    public KontrolaAnimacija animacije;

   public GameObject[] dijaloziSvi;

    public KontrolaBubbles bubbleKontrola;
    public KontrolaZvuka pustiZvuk;

    public GameObject sve3D ;


    public void PrikaziDijalog(int dijalog)
	{
		if (animacije.isActiveAndEnabled) {
			animacije.UgasiSlushanje ();
		} 
		animacije.ZaustaviCekanje (1);
        bubbleKontrola.UgasiSveBubbles();

        // A dialog index outside the array leaves every dialog hidden.
        for (int i = 0; i < dijaloziSvi.Length; i++)
        {
            if(i == dijalog)
            {
                dijaloziSvi[i].SetActive(true);
            }else
            {
                dijaloziSvi[i].SetActive(false);
            }
           
        }



        // Dialog 6 keeps current sounds playing, and every other dialog stops them after 0.2 s.
        // WaitForSeconds uses scaled time, so while Time.timeScale is 0 the stop waits until time
        // runs again.
        if (dijalog != 6)
        {
            StartCoroutine("ZaustaviSveZvuke");
        }
        

    }

    IEnumerator ZaustaviSveZvuke()
    {
        yield return new WaitForSeconds(0.2f);
        pustiZvuk.ZaustaviSveZvuke();
    }

    public void UgasiDijaloge()
    {
        for (int i = 0; i < dijaloziSvi.Length; i++)
        {
            dijaloziSvi[i].SetActive(false);
                
        }
        // Undoes the Time.timeScale = 0 that callers set when opening some dialogs.
        Time.timeScale = 1;

        if (sve3D.activeInHierarchy)
        {
            animacije.PustiIdle("gasenjeDijaloga");


        }
    }
}
