using UnityEngine;

/// <summary>
/// The loader between scenes: when its object starts it loads sceneForLoadMedjuscena, which then
/// falls back to the main scene for the next time.
/// </summary>
public class MedjuScenaLoader : MonoBehaviour
{
    public static int sceneForLoadMedjuscena = PozicijePandePoSobama.indeksGlavneSceneMali;

    void Start()
    {
        int scena = sceneForLoadMedjuscena;
        sceneForLoadMedjuscena = PozicijePandePoSobama.indeksGlavneSceneMali;
        Application.LoadLevel(scena);
    }
}
