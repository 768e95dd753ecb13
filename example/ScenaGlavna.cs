// The main scene (level 1): the rooms in 3D and on the HUD, the full-screen menus and the dialogs
// at the indexes the router uses, the dog with its listening object, the bubbles, the music room,
// the coin shop and the settings screen.
using UnityEngine;

public static partial class Scene
{
    /// <summary>
    /// Builds the main scene by creating each object and wiring every controller reference by hand.
    /// KontrolaProtokaKrozEkrane (protok) collects the controllers it routes between: rooms, menus,
    /// dialogs, bubbles and loaders. The four name arrays fix the size and the order of the object
    /// arrays built from them, so each hard-coded index below, such as sobe2D[12] or d[21], depends
    /// on the order of these names. One sound controller, the dog's animation controller and
    /// HudKamera are handed around. Steps follow dependencies: 3D rooms come before bubbles, shared
    /// buttons before the level controller, and the dialog controller before the dialogs that
    /// receive it.
    /// </summary>
    static readonly string[] imenaSoba = {
        "DnevnaSoba", "Kuhinja", "Kupatilo", "SpavacaSoba", "DecorDnevna", "DecorKuhinja", "DecorKupatilo",
        "DecorSpavaca", "DressUp", "KlavirSoba", "Soba10", "Soba11", "SlikanjeKamerom", "Soba13", "Teretana"
    };

    /// <summary>
    /// Twenty menus whose names already start with their index; components are attached below at 0
    /// (settings), 4 (mini games), 6 (coin shop) and 14 (save game).
    /// </summary>
    static readonly string[] imenaEkrana = {
        "0SettingsEkran", "1HowToPlay", "2LevelUp", "3LevelInfo", "4MiniGamesEkran", "5LegalAndSupport",
        "6ShopZaCoinsEkran", "7ShareEkran", "8OdabirJezika", "9Frizider", "10Privacy", "11Credits", "12LevelUpNovi",
        "13LoadGameEkran", "14SaveGameEkran", "15BuyFullGame", "16SavePandsEkran", "17LevelUpRaste", "18SpecialOffer",
        "19SubscribeEkran"
    };

    /// <summary>
    /// Twenty-seven dialogs, indexes 0 to 26, each carried in its name. Components are attached
    /// only at 3, 4, 14, 15, 19, 21, 25 and 26. Dialog 6 gets a text and two objects that protok
    /// holds instead.
    /// </summary>
    static readonly string[] imenaDijaloga = {
        "0Rate1Dijalog", "1Rate2Dijalog", "2ToTiredDijalog", "3NotEnoughCoinsDijalog", "4LockedUntilDijalog",
        "5WatchVideoDijalog", "6RewardDijalog", "7Dijalog", "8VolumeDijalog", "9MikrofonDijalog", "10TryTheseDijalog",
        "11RewardGamesDijalog", "12Dijalog", "13Dijalog", "14ErrorSavingGame", "15CheckInternetConnection",
        "16UspesnoSnimljenoDijalog", "17NotifikacijeDijalog", "18BolestanDijalog", "19PosleVezbanjaDijalog",
        "20PreVezbanjaDijalog", "21PosleKupovineDijalog", "22SubscribeDijalog", "23QuitDijalog", "24UpdateDijalog",
        "25PrviCestitkaDijalog", "26DrugiCestitkaDijalog"
    };

    /// <summary>
    /// Eighteen shop slots in slider order. DeloviShopa makes each of them into a box under the
    /// slider for both coin shops, so the order here is the slot order in either shop.
    /// </summary>
    static readonly string[] imenaDugmadiShopa = {
        "item0Video", "item1InviteFriends", "item2LikeCompany", "item3LikeGame", "item4Tweet", "item5FollowTwitter",
        "item6Share", "item7FollowVK", "item8YouTube", "item9PlayGames", "item10", "item11InApp", "item12SpecilaOffer",
        "item13Restore", "item14Subscribe", "pile_of_coins_dog2", "chest_of_coins_dog2", "double_coins_dog2"
    };

    /// <summary>
    /// Each object below is made after NovaScena, and later steps read fields that earlier steps
    /// filled, so lines can't be reordered freely.
    /// </summary>
    static void GradiGlavnu()
    {
        NovaScena();
        // This sound controller is passed to the HUD, the menus, the dialogs, the bubbles, the
        // listening object and the music room.
        KontrolaZvuka zvuci = Zvuci<KontrolaZvuka>("Zvuci");
        KontrolaProtokaKrozEkrane protok = Objekat<KontrolaProtokaKrozEkrane>("KontrolaProtokaKrozEkrane", null);
        protok.kojiZvuk = zvuci;

        // The shared 3D scene with the dog.
        GameObject sve3D = Objekat("Sve3D", null);
        // The dog sits under Sve3D. The 3D controller receives both that root and the dog, and the
        // dialog controller receives the root.
        GameObject pas = Objekat("Pas", sve3D.transform);
        Animator animatorPsa = pas.AddComponent<Animator>();
        KontrolaAnimacija animacije = pas.AddComponent<KontrolaAnimacija>();
        animacije.animatorPas = animatorPsa;
        animacije.punchObjekat = Objekat("PunchObjekat", pas.transform);
        // The listening object is made under the dog and linked both ways: it holds the animation
        // controller, and the animation controller holds its GameObject.
        slusanjeIsmaranje slusanje = Slusanje(pas.transform, animatorPsa, zvuci);
        slusanje.animacije = animacije;
        animacije.ObjekatZaSlusanje = slusanje.gameObject;
        protok.animacije = animacije;

        KontrolaEkrana3D ekrani3d = Objekat<KontrolaEkrana3D>("Sobe3D", null);
        ekrani3d.sve3D = sve3D;
        ekrani3d.TriDModel = pas;
        ekrani3d.sobe3D = new GameObject[imenaSoba.Length];
        // The room index is prepended to each name, so i = 0 gives 0DnevnaSoba3D and i = 14 gives
        // 14Teretana3D.
        for (int i = 0; i < imenaSoba.Length; i++) ekrani3d.sobe3D[i] = Ekran(i + imenaSoba[i] + "3D", ekrani3d.transform);
        protok.ekrani3d = ekrani3d;
        // Index 14 is Teretana in imenaSoba, so the gym room protok keeps is the object
        // 14Teretana3D.
        protok.teretanaSoba = ekrani3d.sobe3D[14];

        // The bubbles over the dog.
        KontrolaBubbles kontrolaBubbles = Objekat<KontrolaBubbles>("Bubbles", null);
        kontrolaBubbles.animacije = animacije;
        // Two lists of five, each bubble built the same way by Bubble. Position in each list is
        // its index, so bubblesNovi[4] is NativeAdBubble.
        string[] stariBubbles = { "IcoKuhinjaBubble", "IcoKupatiloBubble", "IcoBolestanBuuble", "IcoVezbanjeBuuble", "IcoSmorenBubble" };
        string[] noviBubbles = { "EmmaDugme", "MashaDugme", "OscarDugme", "DogDugme", "NativeAdBubble" };
        kontrolaBubbles.bubbles = new GameObject[stariBubbles.Length];
        kontrolaBubbles.bubblesNovi = new GameObject[noviBubbles.Length];
        for (int i = 0; i < stariBubbles.Length; i++) kontrolaBubbles.bubbles[i] = Bubble(stariBubbles[i], kontrolaBubbles, ekrani3d, zvuci, protok);
        for (int i = 0; i < noviBubbles.Length; i++) kontrolaBubbles.bubblesNovi[i] = Bubble(noviBubbles[i], kontrolaBubbles, ekrani3d, zvuci, protok);
        // Two buttons inside NativeAdBubble, placed side by side at local x 0 and 0.4.
        Dugme("nativeAdDugme", kontrolaBubbles.bubblesNovi[4].transform, -18f).transform.localPosition = new Vector3(0f, 0f, 0f);
        Dugme("adchoiceDugme", kontrolaBubbles.bubblesNovi[4].transform, -18f).transform.localPosition = new Vector3(0.4f, 0f, 0f);
        // Bubble gives every bubble a BoxCollider, so GetComponent finds one here. Of the ten
        // bubbles, only this one has it switched off.
        kontrolaBubbles.bubblesNovi[4].GetComponent<BoxCollider>().enabled = false;
        protok.kontrolaBubbles = kontrolaBubbles;

        // The HUD of the rooms and what they share.
        KontrolaEkranaHUD hud = Objekat<KontrolaEkranaHUD>("EkraniHUD", null);
        hud.bubbleKontrola = kontrolaBubbles;
        hud.pustiZvuk = zvuci;
        hud.sobe2D = new GameObject[imenaSoba.Length];
        // Same names with a HUD suffix, so room i has its 3D object and its HUD object at the same
        // index, e.g. 9KlavirSoba3D and 9KlavirSobaHUD.
        for (int i = 0; i < imenaSoba.Length; i++) hud.sobe2D[i] = Ekran(i + imenaSoba[i] + "HUD", hud.transform);
        protok.hudEkrani = hud;

        GameObject zajednicko = Objekat("ZajednickoZaSobe", null);
        protok.ZajednickoZaSobe = zajednicko;
        protok.dodatneAnimacijeDnevnaSoba = Objekat("DodatneAnimacijeDnevnaSoba", null);
        // Both discount buttons sit under ZajednickoZaSobe. The level controller below reads them
        // back through protok.
        protok.discountDugme = Dugme("DiscountDugme", zajednicko.transform, -10f);
        protok.discountDugmeKupatilo = Dugme("DiscountDugmeKupatilo", zajednicko.transform, -10f);
        // The living-room extras, which protok holds under the gym-related name ugasiUTeretatni.
        protok.ugasiUTeretatni = new GameObject[] { Objekat("DnevnaSobaDodaci", zajednicko.transform) };
        DugmiciSredina dugmiciSredina = Objekat<DugmiciSredina>("DugmiciSredina", zajednicko.transform);
        // One button for the living room (games) and one for the gym (exercise), both under
        // DugmiciSredina.
        dugmiciSredina.dugmiciDnevna = new GameObject[] { Dugme("DugmeIgrice", dugmiciSredina.transform, -10f) };
        dugmiciSredina.dugmiciTeretana = new GameObject[] { Dugme("DugmeVezbanje", dugmiciSredina.transform, -10f) };
        protok.podesiDugmiceDnevna = dugmiciSredina;
        // Three loaders for the scenes reached from here, each storing a level and a key. The
        // coloring loader passes an empty key.
        protok.loaderZaPranjeZuba = LoaderUNivo("LoaderZaPranjeZuba", PranjeZuba, "UsaoUSobuZaPranjeZuba");
        protok.loaderZaKupanje = LoaderUNivo("LoaderZaKupanje", Tusiranje, "UsaoUSobuZaTusiranje");
        protok.loaderZaBojanke = LoaderUNivo("LoaderZaBojanke", Bojanke, "");

        LevelKontroler levelKontroler = Objekat<LevelKontroler>("LevelKontroler", null);
        // Uses the two buttons made above through protok, so this line must come after them.
        levelKontroler.dugmiciPopusta = new GameObject[] { protok.discountDugme, protok.discountDugmeKupatilo };
        protok.lvlKontroler = levelKontroler;

        // The camera room shows one of its characters each time it opens.
        ChooseSelfieCharacter selfi = hud.sobe2D[12].AddComponent<ChooseSelfieCharacter>();
        // Three characters, SelfiLik0 to SelfiLik2, under the camera room's HUD at index 12.
        selfi.SelfieCharacters = new GameObject[3];
        for (int i = 0; i < selfi.SelfieCharacters.Length; i++) selfi.SelfieCharacters[i] = Ekran("SelfiLik" + i, hud.sobe2D[12].transform);

        SpavacaSoba spavacaSoba = hud.sobe2D[3].AddComponent<SpavacaSoba>();
        // Index 3 is SpavacaSoba, so the bedroom HUD carries the potion counter, whose text starts
        // at 0.
        spavacaSoba.brojNapitaka = Tekst("BrojNapitaka", hud.sobe2D[3].transform, "0");
        protok.SpavacaSobaObjekat = hud.sobe2D[3];

        // The coin controller's counter texts are assigned further down, once the shop screen they
        // partly live on exists.
        CoinsKontroler novcici = Objekat<CoinsKontroler>("CoinsKontroler", null);

        EveryPlayKontrola snimanje = Objekat<EveryPlayKontrola>("EveryPlayKontrola", null);
        snimanje.animacije = animacije;
        snimanje.recordDugme = Dugme("RecordDugme", zajednicko.transform, -10f);
        // The record icon's Animator is put on the record button itself.
        snimanje.recordIco = snimanje.recordDugme.AddComponent<Animator>();

        // The full-screen menus.
        KontrolaFullScreenEkrana fullscreen = Objekat<KontrolaFullScreenEkrana>("EkraniFullScreen", null);
        fullscreen.bubbleKontrola = kontrolaBubbles;
        fullscreen.pustiZvuk = zvuci;
        fullscreen.animacije = animacije;
        fullscreen.ekraniFullScreen = new GameObject[imenaEkrana.Length];
        // Names already carry their index, so unlike the rooms no prefix is added.
        for (int i = 0; i < imenaEkrana.Length; i++) fullscreen.ekraniFullScreen[i] = Ekran(imenaEkrana[i], fullscreen.transform);
        protok.fullscreenEkrani = fullscreen;
        GameObject[] ekrani = fullscreen.ekraniFullScreen;

        // The settings screen carries two components: settingsEkranCeo with the restore button,
        // and SettingsEkran with the three switch objects.
        settingsEkranCeo podesavanja = ekrani[0].AddComponent<settingsEkranCeo>();
        podesavanja.restoreDugme = new GameObject[] { Dugme("RestoreDugme", ekrani[0].transform) };
        SettingsEkran prekidaci = ekrani[0].AddComponent<SettingsEkran>();
        prekidaci.muzikaUkljucena = Objekat("MuzikaUkljucena", ekrani[0].transform);
        prekidaci.notifikacijeUkljucene = Objekat("NotifikacijeUkljucene", ekrani[0].transform);
        prekidaci.widgetUkljucen = Objekat("WidgetUkljucen", ekrani[0].transform);

        ekrani[4].AddComponent<MiniGamesEkran>();

        ShopZaCoinsEkran shop = ekrani[6].AddComponent<ShopZaCoinsEkran>();
        shop.HudCamera = HudKamera;
        shop.kojiZvuk = zvuci;
        shop.kontrolaProtoka = protok;
        // The shop parts come from DeloviShopa, which the coloring scene's shop also uses, and are
        // copied field by field into this shop.
        Shop delovi = DeloviShopa(ekrani[6].transform);
        shop.sliderHolder = delovi.sliderHolder;
        shop.Dugmici = delovi.dugmici;
        shop.PozicijeDugmica = delovi.pozicije;
        shop.dobitakVideoTXT = delovi.dobitakVideo;
        shop.ceneInapovaTXT = delovi.cene;
        shop.coin = Objekat("Coin", ekrani[6].transform);
        shop.coin2 = Objekat("Coin2", ekrani[6].transform);
        // Two coin counters: one among the shared room objects, one on the shop screen.
        novcici.brojCoinaTextovi = new TextMesh[] { Tekst("BrojNovcica", zajednicko.transform), Tekst("BrojNovcicaShop", ekrani[6].transform) };

        // The save screen's component is also the script the overwrite dialog below calls back
        // into.
        SaveGameEkran snimanjeIgre = ekrani[14].AddComponent<SaveGameEkran>();
        // The overwrite confirmation is shown with the save screen.
        GameObject prepisivanjeObjekat = Objekat("OverWriteDijalog", ekrani[14].transform);
        Ekrani.Add(prepisivanjeObjekat);
        OverWriteDijalog prepisivanje = prepisivanjeObjekat.AddComponent<OverWriteDijalog>();
        prepisivanje.HudCamera = HudKamera;
        prepisivanje.kojiZvuk = zvuci;
        prepisivanje.SaveGameSkripta = snimanjeIgre;
        Dugme("xDugme", prepisivanje.transform, -20f);
        Dugme("YesDugme", prepisivanje.transform, -20f);
        Dugme("NoDugme", prepisivanje.transform, -20f);

        // The dialogs.
        KontrolaDijaloga dijalozi = Objekat<KontrolaDijaloga>("Dijalozi", null);
        dijalozi.animacije = animacije;
        dijalozi.bubbleKontrola = kontrolaBubbles;
        dijalozi.pustiZvuk = zvuci;
        dijalozi.sve3D = sve3D;
        dijalozi.dijaloziSvi = new GameObject[imenaDijaloga.Length];
        // Dialogs are named as in imenaDijaloga, with no index prepended.
        for (int i = 0; i < imenaDijaloga.Length; i++) dijalozi.dijaloziSvi[i] = Ekran(imenaDijaloga[i], dijalozi.transform);
        protok.dijalozi = dijalozi;
        GameObject[] d = dijalozi.dijaloziSvi;

        // Index 3 is NotEnoughCoins. It receives the dialog controller, which is why dijalozi is
        // made before any dialog component.
        NotEnoughCoinsDijalog nemaNovcica = d[3].AddComponent<NotEnoughCoinsDijalog>();
        nemaNovcica.HudCamera = HudKamera;
        nemaNovcica.kojiZvuk = zvuci;
        nemaNovcica.kontrolaProtoka = protok;
        nemaNovcica.kontrolaDijaloga = dijalozi;
        Dugme("xDugmeNotEnough", d[3].transform, -20f);
        Dugme("GoDugme", d[3].transform, -20f);

        LockedUntilDijalog zakljucano = d[4].AddComponent<LockedUntilDijalog>();
        zakljucano.HudCamera = HudKamera;
        zakljucano.kojiZvuk = zvuci;
        // The locked dialog also gets the coin controller made earlier, along with texts for the
        // level and the unlock price.
        zakljucano.kontrolaNovcica = novcici;
        zakljucano.kontrolaProtoka = protok;
        zakljucano.kontrolaDijaloga = dijalozi;
        zakljucano.brojLevela = Tekst("BrojLevela", d[4].transform);
        zakljucano.cena = Tekst("CenaOtkljucavanja", d[4].transform);
        Dugme("xDugme", d[4].transform, -20f);
        Dugme("BuyNowDugme", d[4].transform, -20f);

        // The reward dialog, index 6, gets no component. Its text and its coin and potion objects
        // are held by protok.
        protok.rewardText = Tekst("RewardTekst", d[6].transform);
        protok.rewardObjekti = new GameObject[] { Objekat("RewardNovcici", d[6].transform), Objekat("RewardNapici", d[6].transform) };

        ErrorSavingGame greskaSnimanja = d[14].AddComponent<ErrorSavingGame>();
        greskaSnimanja.HudCamera = HudKamera;
        greskaSnimanja.kojiZvuk = zvuci;
        Dugme("xDugme", d[14].transform, -20f);
        Dugme("OKDugme", d[14].transform, -20f);

        CheckInternetConncetion proveraNeta = d[15].AddComponent<CheckInternetConncetion>();
        proveraNeta.HudCamera = HudKamera;
        proveraNeta.kojiZvuk = zvuci;
        Dugme("xDugme", d[15].transform, -20f);
        Dugme("OKDugme", d[15].transform, -20f);

        PosleVezbanjaDijalog posleVezbanja = d[19].AddComponent<PosleVezbanjaDijalog>();
        posleVezbanja.HudCamera = HudKamera;
        posleVezbanja.kojiZvuk = zvuci;
        posleVezbanja.kontrolaProtoka = protok;
        Dugme("xDugmePosleVezbanja", d[19].transform, -20f);
        Dugme("PlayGamesDugme", d[19].transform, -20f);

        PosleKupovineDIjalog posleKupovine = d[21].AddComponent<PosleKupovineDIjalog>();
        posleKupovine.HudCamera = HudKamera;
        posleKupovine.kojiZvuk = zvuci;
        posleKupovine.kontrolaDijaloga = dijalozi;
        Dugme("xDugmePosleKupovine", d[21].transform, -20f);
        Dugme("OKDugme", d[21].transform, -20f);

        // One parser serves the recorder and both congratulation dialogs.
        xmlParser parser = Objekat<xmlParser>("xmlParserGlavna", null);
        snimanje.xml = parser;
        // Indexes 25 and 26 are the first and second congratulation dialogs, built identically by
        // Cestitka.
        Cestitka(d[25], parser, zvuci, protok, dijalozi);
        Cestitka(d[26], parser, zvuci, protok, dijalozi);

        // The music room, on the room's HUD that pays its coins.
        GameObject klavirHud = hud.sobe2D[9];
        klavirHud.AddComponent<NovciciSviranje>();
        // The music room's component is made as a child of the HUD at index 9, KlavirSoba.
        SviranjeSoba sviranje = Objekat<SviranjeSoba>("SviranjeSoba", klavirHud.transform);
        sviranje.HudCamera = HudKamera;
        sviranje.AvatarAnim = animatorPsa;
        sviranje.animacije = animacije;
        sviranje.kojiZvuk = zvuci;
        sviranje.kontrolaProtokaKrozEkrane = protok;
        // Hit and miss feedback objects, made with false as the third argument.
        sviranje.greskaGame = Objekat("GreskaGame", sviranje.transform, false);
        sviranje.pogodakGame = Objekat("PogodakGame", sviranje.transform, false);
        sviranje.gradientPar = new Gradient();
        // A particle system on the left and one on the right, with a fresh Gradient alongside.
        sviranje.parLevo = Objekat<ParticleSystem>("ParLevo", sviranje.transform);
        sviranje.parDesno = Objekat<ParticleSystem>("ParDesno", sviranje.transform);
        sviranje.HolderPiano = Objekat("HolderPiano", sviranje.transform).transform;
        sviranje.ziceAnimatori = new Animator[6];
        // Six strings, Zica1 to Zica6, each an Animator.
        for (int i = 0; i < 6; i++) sviranje.ziceAnimatori[i] = Objekat<Animator>("Zica" + (i + 1), sviranje.transform);
        sviranje.Note = new AudioSource[30];
        sviranje.efektiNote = new GameObject[30];
        // Thirty note buttons, Nota1 to Nota30, under HolderPiano. Each gets its own AudioSource
        // and an effect object as its child.
        for (int i = 0; i < 30; i++)
        {
            GameObject nota = Dugme("Nota" + (i + 1), sviranje.HolderPiano);
            sviranje.Note[i] = nota.AddComponent<AudioSource>();
            // A one-second mono clip: 16000 samples at 16000 Hz, not streamed. No sample data is
            // written here.
            sviranje.Note[i].clip = AudioClip.Create("Nota" + (i + 1), 16000, 1, 16000, false);
            sviranje.efektiNote[i] = Objekat("EfekatNota" + (i + 1), nota.transform, false);
        }
        sviranje.AccordsParrent = Objekat("Akordi", sviranje.transform);
        // Five chord buttons under Akordi. Nothing keeps a reference to them beyond the parent.
        foreach (string akord in new[] { "AccordCDugme", "AccordGDugme", "AccordDDugme", "AccordAmDugme", "AccordEmDugme" }) Dugme(akord, sviranje.AccordsParrent.transform);
        sviranje.DugmeActiveMemoryGame = Dugme("DugmeActiveMemoryGame", sviranje.transform);
        // The memory-game button holds an Ikonica child, which holds ico_memory_off.
        Objekat("ico_memory_off", Objekat("Ikonica", sviranje.DugmeActiveMemoryGame.transform).transform);
        Dugme("CloseSviranjeDuggme", sviranje.transform);
        Dugme("CoinsHolderDugme", sviranje.transform);
        Dugme("ScreenshotDugme", sviranje.transform);
        // The music room's record button feeds the same recorder as the main record button, with
        // its own Animator.
        snimanje.recordDugmeGitara = Dugme("RecordVideosDugme", sviranje.transform);
        snimanje.recordIcoGitara = snimanje.recordDugmeGitara.AddComponent<Animator>();
        // A root screenshot controller that gets protok. The music room reaches it through slikaj.
        ScreenShotKontroler slikanje = Objekat<ScreenShotKontroler>("ScreenShotKontroler", null);
        slikanje.kontrolaProtoka = protok;
        sviranje.slikaj = slikanje;
    }

    /// <summary>A hidden loader of the main scene: shown, it opens its level through the loader level.</summary>
    static GameObject LoaderUNivo(string ime, int nivo, string kljuc)
    {
        MedjuScenaLoader loader = Objekat<MedjuScenaLoader>(ime, null, false);
        loader.nivo = nivo;
        loader.kljuc = kljuc;
        return loader.gameObject;
    }

    /// <summary>The parts both coin shops have: the sliding list of offers, their slots, the close button and the labels.</summary>
    sealed class Shop
    {
        public Transform sliderHolder;
        public Transform[] dugmici;
        public Vector3[] pozicije;
        public TextMesh dobitakVideo;
        public TextMesh[] cene;
    }

    /// <summary>
    /// Both coin shops call this with their own screen as parent, so each shop gets a separate set
    /// of these parts.
    /// </summary>
    static Shop DeloviShopa(Transform ekran)
    {
        Shop s = new Shop();
        s.sliderHolder = Objekat("SliderHolder", ekran).transform;
        s.dugmici = new Transform[imenaDugmadiShopa.Length];
        for (int i = 0; i < imenaDugmadiShopa.Length; i++)
        {
            // Each slot is a 0.5 by 0.4 by 0.1 box at the origin under SliderHolder. The shop then
            // places them using pozicije.
            s.dugmici[i] = Kutija(imenaDugmadiShopa[i], s.sliderHolder, Vector3.zero, new Vector3(0.5f, 0.4f, 0.1f)).transform;
        }
        s.pozicije = new Vector3[15];
        // Fifteen positions, 0.6 apart going down from y 4.6: i = 0 gives 4.6 and i = 14 gives 4.6
        // - 8.4 = -3.8, all at x 102.45 and z -15.
        for (int i = 0; i < s.pozicije.Length; i++) s.pozicije[i] = new Vector3(102.45f, 4.6f - i * 0.6f, -15f);
        Dugme("xDugme", ekran);
        s.dobitakVideo = Tekst("DobitakVideo", ekran);
        s.cene = new TextMesh[5];
        // Five price labels, Cena0 to Cena4.
        for (int i = 0; i < s.cene.Length; i++) s.cene[i] = Tekst("Cena" + i, ekran);
        return s;
    }

    /// <summary>A bubble over the dog: it places itself for the pet's size and room, and takes its taps.</summary>
    static GameObject Bubble(string ime, KontrolaBubbles kontrolaBubbles, KontrolaEkrana3D ekrani3d, KontrolaZvuka zvuci, KontrolaProtokaKrozEkrane protok)
    {
        GameObject bubble = Ekran(ime, kontrolaBubbles.transform);
        // Every bubble starts at the same world point, (100.5, 2, -18). PozicijaBubbles then moves
        // it.
        bubble.transform.position = new Vector3(100.5f, 2f, -18f);
        // This is the collider GradiGlavnu later switches off for NativeAdBubble only.
        bubble.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.1f);
        PozicijaBubbles pozicija = bubble.AddComponent<PozicijaBubbles>();
        // Five heights, one per size step: 2, 2.3, 2.6, 3.2, 3.5. The gaps are 0.3 except 0.6
        // between the third and fourth.
        pozicija.YPozVel1 = 2f;
        pozicija.YPozVel2 = 2.3f;
        pozicija.YPozVel3 = 2.6f;
        pozicija.YPozVel4 = 3.2f;
        pozicija.YPozVel5 = 3.5f;
        // Reads sobe3D[0] to [3], so the 3D rooms must already be built when any bubble is made.
        pozicija.dnevnaSoba = ekrani3d.sobe3D[0];
        pozicija.kuhinjaSoba = ekrani3d.sobe3D[1];
        pozicija.kupatiloSoba = ekrani3d.sobe3D[2];
        pozicija.spavacaSoba = ekrani3d.sobe3D[3];
        pozicija.HudCamera = HudKamera;
        pozicija.kojiZvuk = zvuci;
        pozicija.kontrolaProtoka = protok;
        return bubble;
    }

    /// <summary>The thank-you dialog with its two offer slots, each holding an icon of every listed app.</summary>
    static void Cestitka(GameObject dijalog, xmlParser parser, KontrolaZvuka zvuci, KontrolaProtokaKrozEkrane protok, KontrolaDijaloga dijalozi)
    {
        // The dialog has two variants, each its own child: thanks with a title and an OK button,
        // and offer with a title, a text and two game slots.
        CestitkaDijalog2 cestitka = dijalog.AddComponent<CestitkaDijalog2>();
        cestitka.HudCamera = HudKamera;
        cestitka.kojiZvuk = zvuci;
        cestitka.kontrolaProtoka = protok;
        cestitka.kontrolaDijaloga = dijalozi;
        cestitka.parser = parser;
        cestitka.zahvalnicaVarijanta = Objekat("ZahvalnicaVarijanta", dijalog.transform);
        cestitka.zahvalnicaTitle = Tekst("ZahvalnicaNaslov", cestitka.zahvalnicaVarijanta.transform);
        Dugme("OkDugmeCestitka", cestitka.zahvalnicaVarijanta.transform, -20f);
        cestitka.offerVarijanta = Objekat("OfferVarijanta", dijalog.transform);
        cestitka.offerTitle = Tekst("OfferNaslov", cestitka.offerVarijanta.transform);
        cestitka.offerText = Tekst("OfferTekst", cestitka.offerVarijanta.transform);
        // The close button sits on the dialog root, so both variants share it.
        Dugme("xDugme", dijalog.transform, -20f);
        cestitka.nizIgaraPrvaPozicija = MestoZaIgru("Igra1", cestitka.offerVarijanta.transform);
        cestitka.nizIgaraDrugaPozicija = MestoZaIgru("Igra2", cestitka.offerVarijanta.transform);
    }

    /// <summary>
    /// Makes a slot named dugme plus Mesto, with a button holding one icon per entry in
    /// CestitkaDijalog2.listOfSpecialOfferDialogAppsPackages. An empty list gives an empty array.
    /// </summary>
    static GameObject[] MestoZaIgru(string dugme, Transform roditelj)
    {
        GameObject mesto = Objekat(dugme + "Mesto", roditelj);
        Transform ikonice = Dugme(dugme, mesto.transform, -20f).transform;
        GameObject[] igre = new GameObject[CestitkaDijalog2.listOfSpecialOfferDialogAppsPackages.Length];
        for (int i = 0; i < igre.Length; i++)
        {
            igre[i] = Objekat("IkonicaIgre" + i, ikonice);
            // Each icon holds an igra_name text under it.
            Tekst("igra_name", igre[i].transform);
        }
        return igre;
    }
}
