// The boot scene (level 0), where the game starts, and the loader between scenes (level 12).
using UnityEngine;

public static partial class Scene
{
    /// <summary>
    /// Builds the boot scene. A Komunikacija object gets a score component, a child parser and a
    /// loader object, and an error dialog is wired to that same loader. GradiLoader builds a scene
    /// holding only a MedjuScenaLoader.
    /// </summary>
    static void GradiPocetnu()
    {
        NovaScena();
        GameObject komunikacijaObjekat = Objekat("Komunikacija", null);
        Komunikacija komunikacija = komunikacijaObjekat.AddComponent<Komunikacija>();
        komunikacija.saljiSkor = komunikacijaObjekat.AddComponent<GPlaySkripta>();
        komunikacija.xmlObjekat = Objekat("xmlParser", komunikacijaObjekat.transform, false);
        komunikacija.xmlObjekat.AddComponent<xmlParser>();
        komunikacija.loader = Objekat("Loader", null, false);
        komunikacija.loader.AddComponent<MedjuScenaLoader>();
        // An empty array, not null.
        komunikacija.RandomSplashArray = new Sprite[0];

        Objekat<SaveGame>("SaveGame", null);

        GameObject greska = Ekran("ErrorDijalog", null);
        ErrorDijalog errorDijalog = greska.AddComponent<ErrorDijalog>();
        errorDijalog.HudCamera = HudKamera;
        // The error dialog reuses the loader made for Komunikacija.
        errorDijalog.loader = komunikacija.loader;
        Dugme("xDugmeError", greska.transform);
        Dugme("OkDugme", greska.transform);
    }

    static void GradiLoader()
    {
        NovaScena();
        Objekat<MedjuScenaLoader>("MedjuScenaLoader", null);
    }
}
