// The flappy mini game (level 3), the coloring scene (level 16) and the Arabic text sample (level 13).
using UnityEngine;

public static partial class Scene
{
    /// <summary>
    /// Builds three smaller scenes, each starting from NovaScena. The flappy game lines up a bird
    /// box, a pass trigger and an obstacle trigger along x. The coloring scene gets six screens, a
    /// room-decor prompt that is active at start, and a coin shop built by the same DeloviShopa as
    /// the main scene. The Arabic sample hands one string to three text components.
    /// </summary>
    static void GradiFlappy()
    {
        NovaScena();
        KontrolaFlappy kontrola = Objekat<KontrolaFlappy>("Kontrola", null);
        // The pass counter text starts at 0; the end screen is held by the controller.
        kontrola.brojTekst = Tekst("BrojProlaza", null, "0");
        kontrola.krajIgre = Ekran("KrajIgre", null);

        // Bird at x 98.5, pass at 100, obstacle at 101.5, all at y 0, so the pass comes before the
        // obstacle along x.
        Kutija("Ptica", null, new Vector3(98.5f, 0f, 0f), new Vector3(0.4f, 0.4f, 0.4f));
        BoxCollider prolaz = Kutija("Prolaz", null, new Vector3(100f, 0f, 0f), new Vector3(0.3f, 2f, 1f));
        prolaz.isTrigger = true;
        // The pass trigger carries CollTrigger with a child object; the obstacle trigger carries
        // Impact.
        prolaz.gameObject.AddComponent<CollTrigger>().Dete = Objekat("ProlazDete", prolaz.transform);
        BoxCollider prepreka = Kutija("Prepreka", null, new Vector3(101.5f, 0f, 0f), new Vector3(0.3f, 2f, 1f));
        prepreka.isTrigger = true;
        prepreka.gameObject.AddComponent<Impact>();
    }

    static void GradiBojanke()
    {
        NovaScena();
        SoundControl zvuci = Zvuci<SoundControl>("Sounds");
        ScreensControl ekrani = Objekat<ScreensControl>("Screens", null);
        string[] imena = { "0Library", "1Painting", "2ShareScreen", "3RoomDecorScreen", "4SubscribeScreen", "5ShopZaCoinsEkran" };
        ekrani.screens = new GameObject[imena.Length];
        // Names carry their index, so screens[3] is the room-decor prompt and screens[5] the shop
        // wired below.
        for (int i = 0; i < imena.Length; i++) ekrani.screens[i] = Ekran(imena[i], ekrani.transform);
        ekrani.coinTexts = new TextMesh[] { Tekst("CoinsText", ekrani.transform) };

        Objekat<CommunicationColoringPages>("CommunicationColoringPages", null).screensControl = ekrani;
        PaintScreen slikanje = Objekat<PaintScreen>("PaintScreen", null);
        slikanje.screensControl = ekrani;

        // The scene opens on the room-decor prompt that follows a finished picture.
        GameObject prompt = ekrani.screens[3];
        prompt.SetActive(true);
        ZaRoomDecorEkran zaRoomDecor = prompt.AddComponent<ZaRoomDecorEkran>();
        zaRoomDecor.HudCamera = HudKamera;
        zaRoomDecor.paintScreen = slikanje;
        Dugme("CeloDugmeButton", prompt.transform);
        Dugme("tapToContinue", prompt.transform);

        GameObject shopEkran = ekrani.screens[5];
        ShopZaCoinsEkranMIniGames shop = shopEkran.AddComponent<ShopZaCoinsEkranMIniGames>();
        shop.HudCamera = HudKamera;
        shop.kojiZvuk = zvuci;
        shop.screenControl = ekrani;
        // The same shop parts as the main scene, copied into the mini-game shop component.
        Shop delovi = DeloviShopa(shopEkran.transform);
        shop.sliderHolder = delovi.sliderHolder;
        shop.Dugmici = delovi.dugmici;
        shop.PozicijeDugmica = delovi.pozicije;
        shop.dobitakVideoTXT = delovi.dobitakVideo;
        shop.ceneInapovaTXT = delovi.cene;
    }

    static void GradiArapskiTekst()
    {
        NovaScena();
        const string tekst = "مرحبا بالعالم 2024";
        // The same string goes to a TextMesh-based component, a GUIText-based one with Hindu
        // numbers off, and the sample component.
        Fix3dTextCS tekst3d = Objekat<TextMesh>("Arapski3D", null).gameObject.AddComponent<Fix3dTextCS>();
        tekst3d.text = tekst;
        FixGUITextCS tekstGui = Objekat<GUIText>("ArapskiGUI", null).gameObject.AddComponent<FixGUITextCS>();
        tekstGui.text = tekst;
        tekstGui.hinduNumbers = false;
        SetArabicTextExample primer = Objekat<GUIText>("ArapskiPrimer", null).gameObject.AddComponent<SetArabicTextExample>();
        primer.text = tekst;
    }
}
