using System.IO;
using UnityEngine;
using Xunit;

public class SaveGameTest : IgraTest
{
    SaveGame NapraviSaveGame()
    {
        SaveGame save = null;
        Domacin.Izgradi(() => save = new GameObject("SaveGame").AddComponent<SaveGame>());
        return save;
    }

    [Fact]
    public void LoadVracaSveVrstePodesavanja()
    {
        SaveGame save = NapraviSaveGame();
        PlayerPrefs.SetInt("brojKoina", 1234);
        PlayerPrefs.SetString("jezik", "Srpski");
        PlayerPrefs.SetString("LikeGame", "ss");
        PlayerPrefs.SetInt("MuzikaOn", 2);
        PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions", new[] { 3, 0, 1, 2 });
        PlayerPrefs.SetString("OutfitiNove18", "aaa");
        save.Save();

        PlayerPrefs.SetInt("brojKoina", 5);
        PlayerPrefs.SetString("jezik", "Engleski");
        PlayerPrefs.DeleteKey("LikeGame");
        PlayerPrefs.SetInt("MuzikaOn", 1);
        PlayerPrefsX.SetIntArray("kolicinaNamirnicaPotions", new[] { 0, 0, 0, 0 });
        PlayerPrefs.DeleteKey("OutfitiNove18");
        save.Load();

        Assert.Equal(1234, PlayerPrefs.GetInt("brojKoina"));
        Assert.Equal("Srpski", PlayerPrefs.GetString("jezik"));
        Assert.True(PlayerPrefs.HasKey("LikeGame"));
        Assert.Equal(2, PlayerPrefs.GetInt("MuzikaOn"));
        Assert.False(SettingsEkran.muzika);
        Assert.Equal(new[] { 3, 0, 1, 2 }, PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4));
        Assert.True(PlayerPrefs.HasKey("OutfitiNove18"));
    }
}
