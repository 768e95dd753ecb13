using UnityEngine;

/// <summary>
/// The settings screen's switches: music, notifications and the widget, as the saved settings say.
/// </summary>
public class SettingsEkran : MonoBehaviour
{
    public static bool muzika = true;
    public static bool widget = true;

    public GameObject muzikaUkljucena;
    public GameObject notifikacijeUkljucene;
    public GameObject widgetUkljucen;

    void OnEnable()
    {
        // Settings are stored as 1 = on and 2 = off; a missing key counts as Komunikacija applies it at start.
        muzika = PlayerPrefs.GetInt("MuzikaOn", 1) == 1;
        widget = PlayerPrefs.GetInt("WidgetOn", 2) == 1;
        OsveziPosleLoad();
    }

    /// <summary>
    /// Shows the switches as the values restored by a load say.
    /// </summary>
    public void OsveziPosleLoad()
    {
        muzikaUkljucena.SetActive(muzika);
        notifikacijeUkljucene.SetActive(Komunikacija.notifDozvojene);
        widgetUkljucen.SetActive(widget);
    }
}
