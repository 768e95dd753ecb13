using UnityEngine;

/// <summary>
/// The flappy mini game's controller on "Kontrola": counts the passes and ends the run.
/// </summary>
public class KontrolaFlappy : MonoBehaviour
{
    public TextMesh brojTekst;
    public GameObject krajIgre;

    private int broj;
    private bool zavrsena;

    public void PovecajBroj()
    {
        broj++;
        brojTekst.text = broj.ToString();
    }

    /// <summary>
    /// Ends the run once: keeps the best score and publishes it when Komunikacija is there.
    /// </summary>
    public void KrajIgre()
    {
        if (zavrsena)
        {
            return;
        }
        zavrsena = true;
        krajIgre.SetActive(true);

        int najbolji = Mathf.Max(broj, PlayerPrefs.GetInt("HighScoreFlappy", 0));
        PlayerPrefs.SetInt("HighScoreFlappy", najbolji);
        if (GameObject.Find("Komunikacija") != null)
        {
            GameObject.Find("Komunikacija").GetComponent<Komunikacija>().ScoreZaFlappy(najbolji);
        }
    }
}
