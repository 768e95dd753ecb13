/*
 * Drives the coin shop through commands and direct calls: which item buttons show and in which
 * slot, depending on installed apps, a ready video and claimed rewards; a social button that pays
 * once; where back and close lead; and that purchases only send Android calls. Each test starts
 * with UdjiUGlavnu, so the main scene is open past the intro with zero coins. The coloring scene's
 * shop is reached through ScreensControl.EnableScreen instead of the flow controller.
 */
using UnityEngine;
using Xunit;

public class ShopTest : IgraTest
{
    /// <summary>Press on the object and hold it there a second before letting go.</summary>
    static void DugoDrzi(string ime)
    {
        // The object's centre is projected through the HUD camera to screen pixels; dragging to
        // that same point keeps the finger still, so the press differs from a tap only in how long
        // it is held.
        Vector3 tacka = Domacin.TackaNaEkranu(Scene.HudKamera, Domacin.Centar(GameObject.Find(ime)));
        Komanda("drag " + ime + " " + tacka.x + " " + tacka.y);
    }

    [Fact]
    public void RasporedSkrivaPreuzetoINeinstalirano()
    {
        UdjiUGlavnu();
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();
        protok.UpaliShopZaCoins();
        ShopZaCoinsEkran shop = Nadji<ShopZaCoinsEkran>();

        // Nothing installed, no video: nine buttons hidden, the full game in the first slot.
        Assert.False(Prikazano("item0Video") || Prikazano("item2LikeCompany") || Prikazano("item3LikeGame"));
        Assert.True(Prikazano("item6Share") && Prikazano("item9PlayGames"));
        // PozicijeDugmica holds the slot positions; with no video, the full-game button takes slot
        // 0.
        Assert.Equal(shop.PozicijeDugmica[0], Nadji("item11InApp").transform.position);

        // The list scrolls up to 13 - 9 * 1.2; a drag is no click.
        Komanda("drag item9PlayGames 360 1270");
        // Dragging to pixel height 1270 reaches the limit: 13 - 10.8 = 2.2, compared to three
        // decimals. The shop screen still showing confirms that no button acted.
        Assert.Equal(2.2f, Nadji("SliderHolder").transform.localPosition.y, 3);
        Assert.True(Prikazano("6ShopZaCoinsEkran"));

        // Everything installed and a video ready: the social buttons show, the video first.
        shop.PodesavamAkoImaInstalirane();
        Nadji<Komunikacija>().PodesiIkoniceNakonProvere("sss");
        Assert.True(Prikazano("item2LikeCompany") && Prikazano("item3LikeGame"));
        Assert.Equal(shop.PozicijeDugmica[0], Nadji("item0Video").transform.position);
        Assert.Equal(shop.PozicijeDugmica[1], Nadji("item11InApp").transform.position);

        // Claimed rewards hide their buttons.
        PlayerPrefs.SetString("Share", "ss");
        PlayerPrefs.SetString("GoogleInvite", "ss");
        Nadji<Komunikacija>().PodesiIkoniceNakonProvere("sss");
        Assert.False(Prikazano("item6Share") || Prikazano("item1InviteFriends"));
        Assert.True(Prikazano("item2LikeCompany"));
    }

    [Fact]
    public void DrustvenoDugmePlacaJednom()
    {
        UdjiUGlavnu();
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();
        protok.UpaliShopZaCoins();
        // The same setup as the first test, so item3LikeGame is shown.
        Nadji<ShopZaCoinsEkran>().PodesavamAkoImaInstalirane();
        Nadji<Komunikacija>().PodesiIkoniceNakonProvere("sss");

        // Held longer than 0.14 s: no click.
        DugoDrzi("item3LikeGame");
        // The held press paid nothing and wrote no "LikeGame" key.
        Assert.Equal(0, PlayerPrefs.GetInt("brojKoina"));
        Assert.False(PlayerPrefs.HasKey("LikeGame"));

        // A tap pays 100 coins and sends one RazneFunkcije call to Android.
        Komanda("tap item3LikeGame");
        Assert.Equal(100, PlayerPrefs.GetInt("brojKoina"));
        Assert.Contains(Domacin.AndroidPozivi, poziv => poziv.StartsWith("RazneFunkcije("));

        // Back from the page the list is laid out again, without the claimed button.
        Komanda("pause");
        Komanda("resume");
        Komanda("wait 0.5");
        Assert.False(Prikazano("item3LikeGame"));
        Assert.True(Prikazano("item2LikeCompany"));
        Assert.Equal(100, PlayerPrefs.GetInt("brojKoina"));
    }

    [Fact]
    public void NazadIZatvaranjeVracajuOdakleSeDoslo()
    {
        UdjiUGlavnu();
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();

        protok.UpaliSobuKuhinju();
        protok.UpaliShopZaCoins();
        Komanda("key Escape");
        Assert.True(Prikazano("1KuhinjaHUD"));
        Assert.False(Prikazano("6ShopZaCoinsEkran"));

        // With shopIzFrizidera set, closing leads to the fridge screen and clears the flag, so the
        // next close goes back to the kitchen.
        Frizider7Potions.shopIzFrizidera = true;
        protok.UpaliShopZaCoins();
        Komanda("tap xDugme");
        Assert.True(Prikazano("9Frizider"));
        Assert.False(Frizider7Potions.shopIzFrizidera);

        protok.UpaliShopZaCoins();
        Komanda("tap xDugme");
        Assert.True(Prikazano("1KuhinjaHUD"));

        protok.UpaliKlavirSobu();
        // Opening the shop from the music room and leaving by xDugme or by Escape both return
        // there with shopIzSobeSviranje cleared.
        Komanda("tap CoinsHolderDugme");
        Komanda("tap xDugme");
        Assert.True(Prikazano("9KlavirSobaHUD"));
        Assert.False(SviranjeSoba.shopIzSobeSviranje);

        Komanda("tap CoinsHolderDugme");
        Assert.True(Prikazano("6ShopZaCoinsEkran"));
        Komanda("key Escape");
        Assert.True(Prikazano("9KlavirSobaHUD"));
        Assert.False(SviranjeSoba.shopIzSobeSviranje);
    }

    [Fact]
    public void KupovinaSamoPitaAndroid()
    {
        UdjiUGlavnu();
        Nadji<KontrolaProtokaKrozEkrane>().UpaliShopZaCoins();
        // The three buy buttons only send Android calls; no coins are added and no "DoubleCoins"
        // key is saved by the taps themselves.
        Komanda("tap pile_of_coins_dog2");
        Komanda("tap chest_of_coins_dog2");
        Komanda("tap double_coins_dog2");
        Assert.Contains("KupiConsumableInApp(PileOfCoins)", Domacin.AndroidPozivi);
        Assert.Contains("KupiConsumableInApp(ChestOfCoins)", Domacin.AndroidPozivi);
        Assert.Contains("BuyDoubleCoins(DoubleCoins)", Domacin.AndroidPozivi);
        Assert.Equal(0, PlayerPrefs.GetInt("brojKoina"));
        Assert.False(PlayerPrefs.HasKey("DoubleCoins"));
    }

    [Fact]
    public void ShopBojankiKupujePrekoAndroidaIVracaNaPrviEkran()
    {
        UdjiUGlavnu();
        UcitajNivo(Scene.Bojanke);
        // Screen 5 of the coloring scene is its shop, 5ShopZaCoinsEkran; Escape leads to 0Library.
        Nadji<ScreensControl>().EnableScreen(5);

        // No mini games button in the coloring scene.
        Assert.False(Prikazano("item9PlayGames"));
        Assert.True(Prikazano("item11InApp"));
        Komanda("tap item11InApp");
        // The full-game button only sends BuyFullGame, and "KupioIgru" stays unsaved.
        Assert.Contains("BuyFullGame(InAppFullGame)", Domacin.AndroidPozivi);
        Assert.False(PlayerPrefs.HasKey("KupioIgru"));

        Komanda("key Escape");
        Assert.True(Prikazano("0Library"));
        Assert.False(Prikazano("5ShopZaCoinsEkran"));
    }
}
