using System;
using UnityEngine;

/// <summary>
/// Takes a screenshot into persistentDataPath, hands its path to the gallery on the Android side and
/// opens the share screen.
/// </summary>
public class ScreenShotKontroler : MonoBehaviour
{
    public KontrolaProtokaKrozEkrane kontrolaProtoka;

    public void Slikaj()
    {
        string putanja = Application.persistentDataPath + "/Slika" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".png";
        Application.CaptureScreenshot(putanja);
        if (GameObject.Find("Komunikacija") != null)
        {
            GameObject.Find("Komunikacija").GetComponent<Komunikacija>().OsveziGaleriju(putanja);
        }
        kontrolaProtoka.UpaliShare();
    }
}
