/*
 * Checks which room or screen the main scene opens with, depending on how it was entered: from a
 * mini game, from the coloring scene's decor button, left asleep, or back from brushing or the
 * shower. It also checks the start-up reward and rate dialogs. State passes between loads through
 * PlayerPrefs and static flags, so the steps in each test depend on their order.
 */
using System;
using UnityEngine;
using Xunit;

public class GlavnaScenaTest : IgraTest
{
    [Fact]
    public void StartOtvaraSobuPremaMestuUlaska()
    {
        // Back from a mini game: the mini games screen.
        UcitajNivo(Scene.Glavna);
        // Flappy's scene number is passed as text, and half a second later that scene must be
        // loaded; the next load of the main scene then opens the mini games screen.
        Nadji<MiniGamesEkran>().ProverioDonwload(Scene.Flappy.ToString());
        Cekaj(0.5f);
        Assert.Equal(Scene.Flappy, Application.loadedLevel);
        UcitajNivo(Scene.Glavna);
        Assert.True(Prikazano("4MiniGamesEkran"));
        Assert.False(Prikazano("0DnevnaSobaHUD"));

        // From the coloring scene's decor prompt: the living-room decor, without the shared 3D scene.
        UcitajNivo(Scene.Bojanke);
        Komanda("tap CeloDugmeButton");
        Assert.Equal(Scene.Glavna, Application.loadedLevel);
        Assert.True(Prikazano("4DecorDnevna3D") && Prikazano("4DecorDnevnaHUD"));
        Assert.False(Prikazano("Sve3D"));
        Assert.False(CommunicationColoringPages.RoomDecorIzBojanke);

        // Left asleep: the bedroom, the dog sleeping.
        PlayerPrefs.SetString("OstavljenDaSpava", "da");
        UcitajNivo(Scene.Glavna);
        Assert.True(Prikazano("3SpavacaSoba3D") && Prikazano("3SpavacaSobaHUD"));
        Assert.True(SpavacaSoba.spavaAvatar);
        // OstavljenDaSpava is changed to ne so the loads that follow are not treated as left
        // asleep.
        PlayerPrefs.SetString("OstavljenDaSpava", "ne");

        // From brushing or the shower: the bathroom, once.
        foreach (string kljuc in new[] { "UsaoUSobuZaPranjeZuba", "UsaoUSobuZaTusiranje" })
        {
            // Each key opens the bathroom once and is then deleted, so the plain load after the
            // loop opens the living room.
            PlayerPrefs.SetString(kljuc, "sss");
            UcitajNivo(Scene.Glavna);
            Assert.True(Prikazano("2Kupatilo3D") && Prikazano("2KupatiloHUD"));
            Assert.False(PlayerPrefs.HasKey(kljuc));
        }
        UcitajNivo(Scene.Glavna);
        Assert.True(Prikazano("0DnevnaSoba3D") && Prikazano("0DnevnaSobaHUD"));
    }

    [Fact]
    public void LoaderiOtvarajuSvojeSceneIPovratakJeUKupatilo()
    {
        // Each entry gives the method to call, the scene it must load and the key it must leave
        // set.
        var loaderi = new (string metoda, int nivo, string kljuc)[] {
            ("PranjeZubaSoba", Scene.PranjeZuba, "UsaoUSobuZaPranjeZuba"), ("KupanjeSoba", Scene.Tusiranje, "UsaoUSobuZaTusiranje")
        };
        foreach (var l in loaderi)
        {
            UcitajNivo(Scene.Glavna);
            // The call command runs the named method on KontrolaProtokaKrozEkrane.
            Komanda("call KontrolaProtokaKrozEkrane " + l.metoda);
            Assert.Equal(l.nivo, Application.loadedLevel);
            Assert.True(PlayerPrefs.HasKey(l.kljuc));
            UcitajNivo(Scene.Glavna);
            Assert.True(Prikazano("2KupatiloHUD"));
        }

        Komanda("call KontrolaProtokaKrozEkrane UpaliBojanke");
        Assert.Equal(Scene.Bojanke, Application.loadedLevel);
    }

    [Fact]
    public void NaStartuSePrikazujeSamoJedanDijalog()
    {
        // Ten days away in session 4: the reward pays and comes before the rate dialog.
        PlayerPrefs.SetString("PrvuiPutPodesiVreme", "sss");
        // The leave time is stored as DateTime.ToBinary of 10.5 days ago; with 100 coins before
        // the load and 600 after, the reward pays 500.
        PlayerPrefs.SetString("StaroVremeIzlaz", DateTime.Now.AddDays(-10.5).ToBinary().ToString());
        PlayerPrefs.SetInt("Sesija", 4);
        PlayerPrefs.SetInt("brojKoina", 100);
        UcitajNivo(Scene.Glavna);
        Assert.True(Prikazano("6RewardDijalog"));
        Assert.False(Prikazano("0Rate1Dijalog"));
        Assert.Equal(600, PlayerPrefs.GetInt("brojKoina"));
        // The session count is still 4 on this start and reaches 5 on the next.
        Assert.Equal(4, PlayerPrefs.GetInt("Sesija"));
        Assert.Equal(0f, Time.timeScale);

        // Going to the background writes the leave time: the next start does not pay again.
        Komanda("pause");
        Komanda("resume");
        UcitajNivo(Scene.Glavna);
        Assert.Equal(600, PlayerPrefs.GetInt("brojKoina"));
        Assert.False(Prikazano("6RewardDijalog"));
        Assert.True(Prikazano("0Rate1Dijalog"));
        Assert.Equal(5, PlayerPrefs.GetInt("Sesija"));

        // A third start shows neither dialog and leaves timeScale at 1.
        UcitajNivo(Scene.Glavna);
        Assert.False(Prikazano("0Rate1Dijalog"));
        Assert.Equal(1f, Time.timeScale);
    }
}
