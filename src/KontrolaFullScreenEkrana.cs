/*
 * Shows one full-screen panel by index or hides them all. Each switch first stops listening and
 * waiting in the animation controller and clears all bubbles.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
 using UnityEngine.UI;
using ArabicSupport;


public class KontrolaFullScreenEkrana : MonoBehaviour
{
	//0 is settings
	//1 is about the game
	//2 is level up
	//4 is games
    public KontrolaBubbles bubbleKontrola;
    public KontrolaZvuka pustiZvuk;
    public KontrolaAnimacija animacije;


    public GameObject[] ekraniFullScreen;
    // Use this for initialization
    void Start()
    {

    }



    public void UkljuciEkran(int ekran)
    {
        animacije.UgasiSlushanje();
        animacije.ZaustaviCekanje(1);
        bubbleKontrola.UgasiSveBubbles();
        Debug.Log("Ukljuci Ekran" + ekran);
        for (int i = 0; i < ekraniFullScreen.Length; i++)
        {
            

            // Every other panel is hidden, so an index outside the array closes all of them.
            if (i == ekran)
            {
                ekraniFullScreen[i].SetActive(true);

            }
            else
            {
                ekraniFullScreen[i].SetActive(false);

            }

        }

    }






    public void UgasiSveEkrane()
    {
        for (int i = 0; i < ekraniFullScreen.Length; i++)
        {
            ekraniFullScreen[i].SetActive(false);

        }
        // Bubbles are cleared on closing as well as on opening.
        bubbleKontrola.UgasiSveBubbles();

    }



}
