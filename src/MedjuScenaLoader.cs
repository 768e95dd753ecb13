using UnityEngine;

/// <summary>
/// The loader between scenes: when its object starts it loads sceneForLoadMedjuscena, which then
/// falls back to the main scene for the next time. A loader in a scene that has nivo set opens
/// that level through the loader level instead, and writes kljuc first when it has one.
/// </summary>
public class MedjuScenaLoader : MonoBehaviour
{
    public static int sceneForLoadMedjuscena = PozicijePandePoSobama.indeksGlavneSceneMali;

    public int nivo;
    public string kljuc = string.Empty;

    void Start()
    {
        if (nivo > 0)
        {
            if (kljuc != string.Empty)
            {
                PlayerPrefs.SetString(kljuc, "da");
            }
            sceneForLoadMedjuscena = nivo;
            Application.LoadLevel(12);
            return;
        }
        int scena = sceneForLoadMedjuscena;
        sceneForLoadMedjuscena = PozicijePandePoSobama.indeksGlavneSceneMali;
        Application.LoadLevel(scena);
    }
}
