/*
 * Sends the messages that arrive from the Android side to the Komunikacija component after
 * entering the main scene: purchases, watched videos, invites, prices and scores. It then checks
 * the PlayerPrefs values, the screens shown and the calls and scores that Domacin recorded. Steps
 * inside each test build on the state that earlier steps left in PlayerPrefs, so they must stay in
 * order.
 */
using UnityEngine;
using Xunit;

public class AndroidPorukeTest : IgraTest
{
    [Fact]
    public void PunaIgraSeKupujeJednom()
    {
        UdjiUGlavnu();
        Komunikacija kom = Nadji<Komunikacija>();
        // UpaliSpecialOffer is set so the purchase can be seen to delete it, and Reklame runs once
        // to show that ads still reach Android before the purchase.
        PlayerPrefs.SetString("UpaliSpecialOffer", "sss");
        kom.Reklame("glavna");
        Assert.Contains("Reklame(glavna)", Domacin.AndroidPozivi);

        // Any name other than the coin packs is the full game.
        kom.KupioInApp("InAppSpecialOffer");
        // The full game adds 20000 coins to 0, puts 201 in the third of the four potion counts and
        // marks outfit 18, hat 2 and suit 15 as bought.
        Assert.Equal(20000, PlayerPrefs.GetInt("brojKoina"));
        Assert.Equal(new[] { 0, 0, 201, 0 }, PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4));
        Assert.True(PlayerPrefs.HasKey("OutfitiKupljene18") && PlayerPrefs.HasKey("KapeKupljene2") && PlayerPrefs.HasKey("OdeloKupljeno15"));
        Assert.True(Prikazano("21PosleKupovineDijalog"));
        Assert.False(PlayerPrefs.HasKey("UpaliSpecialOffer"));
        Assert.False(Prikazano("DiscountDugme"));

        // Ads are blocked, and a second purchase message pays nothing.
        Domacin.AndroidPozivi.Clear();
        // The call list was just cleared, so any Reklame entry could only come from this call.
        kom.Reklame("glavna");
        Assert.DoesNotContain("Reklame(glavna)", Domacin.AndroidPozivi);
        // InAppFullGame is another name that is not a coin pack, so it counts as the full game
        // again; the unchanged 20000 and 201 show that it pays only once.
        kom.KupioInApp("InAppFullGame");
        Assert.Equal(20000, PlayerPrefs.GetInt("brojKoina"));
        Assert.Equal(201, PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4)[2]);
    }

    [Fact]
    public void PaketiNovcicaIDuplaZarada()
    {
        UdjiUGlavnu();
        Komunikacija kom = Nadji<Komunikacija>();
        // The coin shop is opened first; after a coin pack the living-room HUD is expected, not
        // the after-purchase dialog.
        Nadji<KontrolaProtokaKrozEkrane>().UpaliShopZaCoins();
        kom.KupioInApp("PileOfCoins");
        Assert.Equal(1000, PlayerPrefs.GetInt("brojKoina"));
        Assert.True(Prikazano("0DnevnaSobaHUD"));
        Assert.False(Prikazano("21PosleKupovineDijalog"));
        kom.KupioInApp("ChestOfCoins");
        // PileOfCoins adds 1000 and ChestOfCoins 5000, so the balance goes 0, 1000, 6000.
        Assert.Equal(6000, PlayerPrefs.GetInt("brojKoina"));
        // DoubleCoins adds no coins: it only sets its own key and does not count as buying the
        // game.
        kom.KupioInApp("DoubleCoins");
        Assert.Equal(6000, PlayerPrefs.GetInt("brojKoina"));
        Assert.True(PlayerPrefs.HasKey("DoubleCoins"));
        Assert.False(PlayerPrefs.HasKey("KupioIgru"));

        // In the coloring scene: its label, and back to its first screen.
        UcitajNivo(Scene.Bojanke);
        Nadji<ScreensControl>().EnableScreen(5);
        kom.KupioInApp("ChestOfCoins");
        // The 6000 kept in PlayerPrefs plus another chest's 5000 gives the 11000 on the coloring
        // scene's label, and screen 5 gives way to 0Library.
        Assert.Equal("11000", Nadji("CoinsText").GetComponent<TextMesh>().text);
        Assert.True(Prikazano("0Library"));
    }

    [Fact]
    public void OdgledanVideoPlacaPoNivou()
    {
        UdjiUGlavnu();
        Komunikacija kom = Nadji<Komunikacija>();
        // The flag is raised first so the test can see a watched video clear it.
        Komunikacija.blokirajSlusanjeZbogVidea = true;
        kom.OdgledaoVideoReklame("ostalo");
        kom.OdgledaoVideoReklame("ostalo");
        // Each video pays dobitakVideo, so two videos in the main scene give twice that amount and
        // a watched count of 2.
        Assert.Equal(2 * Komunikacija.dobitakVideo, PlayerPrefs.GetInt("brojKoina"));
        Assert.Equal(2, PlayerPrefs.GetInt("brojOdgledanihVidea"));
        Assert.True(Prikazano("6RewardDijalog"));
        Assert.False(Komunikacija.blokirajSlusanjeZbogVidea);

        UcitajNivo(Scene.Bojanke);
        kom.OdgledaoVideoReklame("ostalo");
        Assert.Equal(3 * Komunikacija.dobitakVideo, PlayerPrefs.GetInt("brojKoina"));
        // The third video, watched in the coloring scene, still pays and updates CoinsText, but
        // the watched count there stays at 2.
        Assert.Equal(2, PlayerPrefs.GetInt("brojOdgledanihVidea"));
        Assert.Equal((3 * Komunikacija.dobitakVideo).ToString(), Nadji("CoinsText").GetComponent<TextMesh>().text);
    }

    [Fact]
    public void PetPozivnicaOtkljucavaNagradu()
    {
        UdjiUGlavnu();
        Komunikacija kom = Nadji<Komunikacija>();
        // Each invite adds 100 (100, 200 … 500), and the Invite key is missing before every one of
        // the five calls, so only the fifth invite sets it.
        for (int i = 1; i <= 5; i++)
        {
            Assert.False(PlayerPrefs.HasKey("Invite"));
            kom.Invajtovao("sss");
            Assert.Equal(100 * i, PlayerPrefs.GetInt("brojKoina"));
        }
        Assert.True(PlayerPrefs.HasKey("Invite"));

        // A Google invite adds another 100, taking 500 to 600, sets its own key and shows the
        // reward dialog.
        kom.UspesanGoogleInvite("sss");
        Assert.True(PlayerPrefs.HasKey("GoogleInvite"));
        Assert.Equal(600, PlayerPrefs.GetInt("brojKoina"));
        Assert.True(Prikazano("6RewardDijalog"));
    }

    [Fact]
    public void CeneSeCuvajuAPrazneZanemaruju()
    {
        UdjiUGlavnu();
        Komunikacija kom = Nadji<Komunikacija>();
        kom.CenaFullGameText("A1");
        kom.CenaSpecial("B2");
        kom.CenaPileOFCoinsText("C3");
        kom.CenaChestOfCoinsText("D4");
        kom.CenaDoubleCoinsText("E5");
        // The empty strings and the null come after the real prices, and the five labels must
        // still show A1 to E5.
        kom.CenaFullGameText("");
        kom.CenaSpecial("");
        kom.CenaPileOFCoinsText("");
        kom.CenaChestOfCoinsText(null);
        kom.CenaDoubleCoinsText("");

        Nadji<KontrolaProtokaKrozEkrane>().UpaliShopZaCoins();
        // Game time moves on 0.2 s before the shop labels Cena0 to Cena4 are read, in the order
        // full game, special, pile, chest, double.
        Komanda("wait 0.2");
        string[] cene = { "A1", "B2", "C3", "D4", "E5" };
        for (int i = 0; i < cene.Length; i++) Assert.Equal(cene[i], Nadji("Cena" + i).GetComponent<TextMesh>().text);
    }

    [Fact]
    public void RezultatIdeNaSvojuTabelu()
    {
        UdjiUGlavnu();
        Nadji<Komunikacija>().ScoreZaFlappy(42);
        // The score is expected under the leaderboard_flappy id.
        Assert.Contains("leaderboard_flappy: 42", Domacin.PrijavljeniSkorovi);
    }
}
