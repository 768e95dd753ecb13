using UnityEngine;

/// <summary>
/// The player's level and the end of the special offer.
/// </summary>
public class LevelKontroler : MonoBehaviour
{
    public static int level;

    public GameObject[] dugmiciPopusta;

    /// <summary>
    /// After the full game is bought the special offer is over: its key goes and its discount
    /// buttons hide.
    /// </summary>
    public void UgasiSpecialOffer()
    {
        PlayerPrefs.DeleteKey("UpaliSpecialOffer");
        for (int i = 0; i < dugmiciPopusta.Length; i++)
        {
            dugmiciPopusta[i].SetActive(false);
        }
    }
}
