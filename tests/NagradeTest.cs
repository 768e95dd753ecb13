/*
 * Checks how KontrolaProtokaKrozEkrane.UpaliRewardDijalog pays each reward kind into the saved
 * coins or the potion array, what the reward dialog then shows, and that an unknown kind changes
 * nothing. Every call adds to the same saved totals, so each assertion reads a running sum.
 */
using UnityEngine;
using Xunit;

public class NagradeTest : IgraTest
{
    [Fact]
    public void SvakaNagradaDajeStoKaze()
    {
        // Zero coins and the potion array {0, 0, 1, 0} are saved before the scene loads, so every
        // payment below can be checked as an exact total.
        PlayerPrefs.SetInt("brojKoina", 0);
        PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions", new[] { 0, 0, 1, 0 });
        UcitajNivo(Scene.Glavna);
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();
        TextMesh tekst = Nadji("RewardTekst").GetComponent<TextMesh>();

        protok.UpaliRewardDijalog("Video");
        // "Video" pays Komunikacija.dobitakVideo, "notif" then adds 500 and "Invite" adds 100, for
        // dobitakVideo + 600 in all; the label shows only the last amount.
        Assert.Equal(Komunikacija.dobitakVideo, PlayerPrefs.GetInt("brojKoina"));
        Assert.Equal("+" + Komunikacija.dobitakVideo, tekst.text);
        Assert.True(Nadji("6RewardDijalog").activeSelf && Nadji("RewardNovcici").activeSelf);
        protok.UpaliRewardDijalog("notif");
        Assert.Equal(Komunikacija.dobitakVideo + 500, PlayerPrefs.GetInt("brojKoina"));
        protok.UpaliRewardDijalog("Invite");
        Assert.Equal(Komunikacija.dobitakVideo + 600, PlayerPrefs.GetInt("brojKoina"));
        Assert.Equal("+100", tekst.text);

        // A potion goes to slot 0; the bedroom's label follows only while the bedroom shows.
        protok.UpaliRewardDijalog("PotionVideo");
        Assert.Equal("0", Nadji("BrojNapitaka").GetComponent<TextMesh>().text);
        protok.UpaliSobuSpavacu();
        protok.UpaliRewardDijalog("PotionVideo");
        // Two potion rewards raised slot 0 from 0 to 2; the other slots keep their saved values.
        Assert.Equal(new[] { 2, 0, 1, 0 }, PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4));
        Assert.Equal("2", Nadji("BrojNapitaka").GetComponent<TextMesh>().text);
        Assert.True(Nadji("RewardNapici").activeSelf);
        Assert.False(Nadji("RewardNovcici").activeSelf);

        // An unrecognized kind pays no coins and leaves the potion array as it was.
        protok.UpaliRewardDijalog("nesto");
        Assert.Equal(Komunikacija.dobitakVideo + 600, PlayerPrefs.GetInt("brojKoina"));
        Assert.Equal(new[] { 2, 0, 1, 0 }, PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4));
    }
}
