/*
 * Keeps one 2D HUD room active by index, the same index the 3D controller receives, and clears all
 * bubbles before each switch.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
 using UnityEngine.UI;
using ArabicSupport;


public class KontrolaEkranaHUD : MonoBehaviour
{
    public GameObject[] sobe2D;
    public KontrolaBubbles bubbleKontrola;
    public KontrolaZvuka pustiZvuk;



  
    private void UkljuciSobu(int soba)
    {
        bubbleKontrola.UgasiSveBubbles();

        for (int i = 0; i < this.sobe2D.Length; i++)
            {

                // An index outside sobe2D hides every HUD room.
                if (soba == i)
                {
                                   
                    sobe2D[i].SetActive(true);
                }
                else
                {

                    sobe2D[i].SetActive(false);
                }

            }
        }

        public void PromeniSobu(int soba)
    {
        bubbleKontrola.UgasiSveBubbles();

        UkljuciSobu(soba);

        }





    void UgasiSveSobe()
    {

        for (int i = 0; i < this.sobe2D.Length; i++)
        {
            sobe2D[i].SetActive(false);
        }
    }

    public void UgasiSve()
    {
        UgasiSveSobe();
      
    }

}
