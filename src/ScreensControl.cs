using UnityEngine;

/// <summary>
/// Screens of the coloring scene: one shown at a time, and the coin balance on its labels.
/// </summary>
public class ScreensControl : MonoBehaviour
{
    public GameObject[] screens;
    public TextMesh[] coinTexts;

    void Start()
    {
        OsveziBrojCoina();
    }

    public void EnableScreen(int screen)
    {
        for (int i = 0; i < screens.Length; i++)
        {
            screens[i].SetActive(i == screen);
        }
    }

    public void OsveziBrojCoina()
    {
        for (int i = 0; i < coinTexts.Length; i++)
        {
            coinTexts[i].text = PlayerPrefs.GetInt("brojKoina").ToString();
        }
    }
}
