/*
 * Opens the main scene's dialogs through KontrolaProtokaKrozEkrane, taps their buttons by name
 * with Komanda and checks what is shown afterwards, the aktivanDijalog flag, Time.timeScale and
 * the coin balance. The later tests cover the congratulation dialogs that offer uninstalled apps,
 * the boot error dialog and the Back key while an ad is up.
 */
using UnityEngine;
using Xunit;

public class DijaloziTest : IgraTest
{
    [Fact]
    public void NemaDovoljnoNovcicaOtvaraShop()
    {
        UcitajNivo(Scene.Glavna);
        Nadji<KontrolaProtokaKrozEkrane>().UpaliNotEnoughCoinsDijalog();
        Assert.True(KontrolaDijaloga.aktivanDijalog);
        Komanda("tap GoDugme");
        Assert.True(Prikazano("6ShopZaCoinsEkran"));
        Assert.False(Prikazano("3NotEnoughCoinsDijalog"));
        Assert.False(KontrolaDijaloga.aktivanDijalog);
    }

    [Fact]
    public void ZakljucanoKupujeIliOtvaraNemaNovcica()
    {
        // 500 coins are enough here: Buy Now closes the locked dialog without opening the
        // not-enough-coins one.
        PlayerPrefs.SetInt("brojKoina", 500);
        UcitajNivo(Scene.Glavna);
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();
        protok.UpaliLockedUntilLevelDijalog();
        Komanda("tap BuyNowDugme");
        Assert.False(Prikazano("4LockedUntilDijalog"));
        Assert.False(Prikazano("3NotEnoughCoinsDijalog"));

        // A balance below the price opens the not-enough-coins dialog.
        CoinsKontroler.IzmeniStanjeCoina(-501);
        protok.UpaliLockedUntilLevelDijalog();
        Komanda("tap BuyNowDugme");
        Assert.True(Prikazano("3NotEnoughCoinsDijalog"));
        Assert.Equal(-1, PlayerPrefs.GetInt("brojKoina"));
    }

    [Fact]
    public void PosleKupovineIVezbanjaSeZatvaraju()
    {
        UcitajNivo(Scene.Glavna);
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();

        protok.UpaliPosleKupovineDijalog();
        // The after-purchase dialog stops the game with timeScale 0, and OK sets it back to 1.
        Assert.Equal(0f, Time.timeScale);
        Komanda("tap OKDugme");
        Assert.False(Prikazano("21PosleKupovineDijalog"));
        Assert.Equal(1f, Time.timeScale);

        protok.UpaliPosleVezbanjaDijalog();
        Komanda("tap PlayGamesDugme");
        Assert.True(Prikazano("4MiniGamesEkran"));
        Assert.False(Prikazano("19PosleVezbanjaDijalog"));

        // The cloud-save error and the internet-check dialogs each close from their own button.
        protok.GreskaUSnimanjuNaClaud();
        Komanda("tap OKDugme");
        Assert.False(Prikazano("14ErrorSavingGame"));
        protok.ProveriNetIliClaud();
        Komanda("tap xDugme");
        Assert.False(Prikazano("15CheckInternetConnection"));
    }

    [Fact]
    public void CestitkaNudiPrveDveNeinstaliraneIgre()
    {
        UdjiUGlavnu();
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();
        Komunikacija kom = Nadji<Komunikacija>();
        string[] paketi = CestitkaDijalog2.listOfSpecialOfferDialogAppsPackages;

        // The flags line up with listOfSpecialOfferDialogAppsPackages, with 1 meaning installed,
        // so packages 1 and 3 are missing and fill slots Igra1 and Igra2 in that order.
        kom.VratiInstaliraneZaSpecialOfferDijaloge(new[] { 1, 0, 1, 0 });
        protok.UpaliPrviCestitkaDijalog();
        Transform ponuda = Nadji("25PrviCestitkaDijalog").transform.Find("OfferVarijanta");
        Assert.True(ponuda.gameObject.activeSelf);
        Assert.False(Prikazano("ZahvalnicaVarijanta"));
        for (int i = 0; i < paketi.Length; i++)
        {
            // Each slot shows exactly one of the icons, the one for its package.
            Assert.Equal(i == 1, ponuda.Find("Igra1Mesto/Igra1/IkonicaIgre" + i).gameObject.activeSelf);
            Assert.Equal(i == 3, ponuda.Find("Igra2Mesto/Igra2/IkonicaIgre" + i).gameObject.activeSelf);
        }
        Assert.Equal(0f, Time.timeScale);
        // Tapping the second slot asks Android to open package 3, closes the dialog and restores
        // timeScale.
        Komanda("tap Igra2");
        Assert.Contains("OtvoriExternuIgru(" + paketi[3] + ")", Domacin.AndroidPozivi);
        Assert.False(Prikazano("25PrviCestitkaDijalog"));
        Assert.Equal(1f, Time.timeScale);

        // Everything installed: only the thank-you.
        kom.VratiInstaliraneZaSpecialOfferDijaloge(new[] { 1, 1, 1, 1 });
        protok.UpaliDrugiCestitkaDijalog();
        Transform dijalog = Nadji("26DrugiCestitkaDijalog").transform;
        Assert.True(dijalog.Find("ZahvalnicaVarijanta").gameObject.activeSelf);
        Assert.False(dijalog.Find("OfferVarijanta").gameObject.activeSelf);
        Komanda("tap OkDugmeCestitka");
        Assert.False(dijalog.gameObject.activeSelf);
    }

    [Fact]
    public void GreskaNaPocetkuVracaLoader()
    {
        // After one frame in Boot the error dialog is switched on by hand; two frames after its
        // OK, the main scene must be loaded.
        Domacin.UcitajNivo(Scene.Boot);
        Korak();
        Nadji("ErrorDijalog").SetActive(true);
        Komanda("tap OkDugme");
        Korak(2);
        Assert.Equal(Scene.Glavna, Application.loadedLevel);
    }

    [Fact]
    public void NazadPrvoSklanjaReklamu()
    {
        UdjiUGlavnu();
        Nadji<KontrolaProtokaKrozEkrane>().UpaliNotEnoughCoinsDijalog();
        // While Chartboost is set, Escape asks Android to remove the ad and leaves the dialog
        // open; once it is cleared, Escape closes the dialog.
        Komunikacija.Chartboost = true;
        Komanda("key Escape");
        Assert.Contains("SkloniChartboost(ss)", Domacin.AndroidPozivi);
        Assert.True(Prikazano("3NotEnoughCoinsDijalog"));

        Komunikacija.Chartboost = false;
        Komanda("key Escape");
        Assert.False(Prikazano("3NotEnoughCoinsDijalog"));
    }
}
