/*
 * Shows speech bubbles from two arrays: the first by a given index, the second by a rotating rule.
 * Both arrays are cleared before one element is switched on, so at most one bubble per array is
 * visible. Showing any bubble first tells the animation controller to block and stop listening.
 * For the second array, a call counter decides whether index 4 may appear. Otherwise the first
 * key, in a fixed order, whose app IsAppInstalled reports as missing picks index 0–3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using System.Xml.Serialization;


public class KontrolaBubbles : MonoBehaviour
{
    /// <summary>
    /// Static handle set in the constructor, pointing at the most recently constructed instance.
    /// </summary>
    public static KontrolaBubbles kontrolaBubbles;
    public GameObject[] bubbles;
    public KontrolaAnimacija animacije;
    private int brojacZaNativeAdSpavanje;


    public GameObject[] bubblesNovi;


    public KontrolaBubbles()
    {
        kontrolaBubbles = this;
    }


    public void UpaliBubble(int arg)
    {
        animacije.BlokirajSlusanjeZbogZvuka();
        animacije.UgasiSlushanje();

        for (int j = 0; j < this.bubbles.Length; j++)
        {
            this.bubbles[j].SetActive(false);
        }

        for (int j = 0; j < this.bubblesNovi.Length; j++)
        {
            this.bubblesNovi[j].SetActive(false);
        }

        // An arg outside bubbles throws IndexOutOfRangeException after every bubble has already
        // been hidden.
        this.bubbles[arg].SetActive(true);
    }

    public void UgasiSveBubbles()
    {
        for (int j = 0; j < this.bubbles.Length; j++)
        {
            this.bubbles[j].SetActive(false);
        }

        for (int j = 0; j < this.bubblesNovi.Length; j++)
        {
            this.bubblesNovi[j].SetActive(false);
        }

    }

    /// <summary>
    /// Checks the keys in a fixed order and returns the first one whose app is not installed:
    /// "emma", "masha", "oscar", then "dog". It returns "nema" when all four are installed, and
    /// "oscar" when no object named "Komunikacija" is in the scene.
    /// </summary>
    private string ProveriBubbleZaEksterneIgre()
    {


        if (GameObject.Find("Komunikacija") != null)
        {

            if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled(Komunikacija.emmaAppName))
            {
                return "emma";
            }
            else if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled(Komunikacija.mashaAppName))
            {
                return "masha";
            }
            else if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled(Komunikacija.oscarAppName))
            {
                return "oscar";
            }
          else  if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled(Komunikacija.dogAppName))
            {
                return "dog";
            }
            else
            {
                return "nema";
            }
                

        }
        else {
            return "oscar";
        }


    } 

	public void UpaliBubbleNovi(int arg)
	{
        animacije.BlokirajSlusanjeZbogZvuka();
        animacije.UgasiSlushanje();

        // Unlike UpaliBubble, only bubblesNovi are cleared here, so a bubble from the first array
        // stays visible.
        for (int j = 0; j < this.bubblesNovi.Length; j++)
		{
			this.bubblesNovi[j].SetActive(false);
		}

		this.bubblesNovi[arg].SetActive(true);
	}


    public void PrikaziNoveBezOstalihSpavanje(){
       
        Debug.Log("PrikaziNoveBezOstalih: ");
        // Index 4 is skipped whenever the counter mod 4 is 1: counts 0, 2, 3 and 4 allow it, while
        // 1, 5 and 9 fall through to the app check. The "BlokirajReklame" key also rules it out.
        if ((Komunikacija.imaNativeAdDreaming)&&(brojacZaNativeAdSpavanje%4!=1)&&(!PlayerPrefs.HasKey("BlokirajReklame")))
        {
            UpaliBubbleNovi(4);
        }
        else {
            // "nema" matches no branch, so no new bubble is shown and nothing is hidden.
            var stringPromocija= ProveriBubbleZaEksterneIgre();
            if (stringPromocija == "emma")
            {
                        UpaliBubbleNovi(0);
            }
            else if (stringPromocija  == "masha")
            {
                    UpaliBubbleNovi(1);
            }
            else if (stringPromocija == "oscar")
            {
                    UpaliBubbleNovi(2);
            }
            else if (stringPromocija == "dog")
            {
                    UpaliBubbleNovi(3);
            }
        }
       
        // Advances on every call, whichever branch ran.
        brojacZaNativeAdSpavanje++;
    }


}
