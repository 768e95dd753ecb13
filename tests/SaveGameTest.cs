/*
 * Exercises SaveGame, which turns PlayerPrefs into bytes with GetPlayerData and back with
 * SetPlayerData, and writes them to or reads them from playerInfo.dat under
 * Application.persistentDataPath with Save and Load. The tests cover a round trip of every kind of
 * setting and the rejection of bytes that deserialize to another type. They also cover how the
 * total time in the app grows, snapshots taken with shorter catalog arrays, the
 * dozvoljeno_saveovanje switch and the overwrite dialog on the save screen.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class SaveGameTest : IgraTest
{
    SaveGame NapraviSaveGame()
    {
        SaveGame save = null;
        // The component is created inside the lambda given to Domacin.Izgradi and comes back
        // through the captured local save, which stays null unless that lambda runs.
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
        // Every value changed or deleted after Save must come back from the file: integers,
        // strings, the four-element int array and keys that were removed.
        save.Load();

        Assert.Equal(1234, PlayerPrefs.GetInt("brojKoina"));
        Assert.Equal("Srpski", PlayerPrefs.GetString("jezik"));
        Assert.True(PlayerPrefs.HasKey("LikeGame"));
        Assert.Equal(2, PlayerPrefs.GetInt("MuzikaOn"));
        // After Load, SettingsEkran.muzika is also false when MuzikaOn is restored as 2, so Load
        // affects that static field as well as the key.
        Assert.False(SettingsEkran.muzika);
        Assert.Equal(new[] { 3, 0, 1, 2 }, PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4));
        Assert.True(PlayerPrefs.HasKey("OutfitiNove18"));
    }

    [Fact]
    public void BajtoviTudjegTipaSeOdbijajuINistaNeMenjaju()
    {
        SaveGame save = NapraviSaveGame();
        PlayerPrefs.SetInt("brojKoina", 40);
        byte[] snimak = save.GetPlayerData();
        PlayerPrefs.SetInt("brojKoina", 77);
        save.SetPlayerData(snimak);
        Assert.Equal(40, PlayerPrefs.GetInt("brojKoina"));

        MemoryStream tok = new MemoryStream();
        // A serialized List<int> is valid BinaryFormatter data of a foreign type. SetPlayerData
        // must throw SerializationException and leave brojKoina at 77, so the type is rejected
        // before any preference is written.
        new BinaryFormatter().Serialize(tok, new List<int> { 1, 2 });
        PlayerPrefs.SetInt("brojKoina", 77);
        Assert.Throws<SerializationException>(() => save.SetPlayerData(tok.ToArray()));
        Assert.Equal(77, PlayerPrefs.GetInt("brojKoina"));

        // The same from the file.
        File.WriteAllBytes(Path.Combine(Application.persistentDataPath, "playerInfo.dat"), tok.ToArray());
        Assert.Throws<SerializationException>(() => save.Load());
        Assert.Equal(77, PlayerPrefs.GetInt("brojKoina"));
    }

    [Fact]
    public void SvakoSnimanjeDodajeSamoVremeOdPrethodnog()
    {
        SaveGame save = NapraviSaveGame();
        Cekaj(3f);
        save.Save();
        float ukupno = PlayerPrefs.GetFloat("ukupnoVremeUApplikaciji", 0);
        Cekaj(2f);
        save.GetPlayerData();
        // Worked case: if Save leaves the total at t, GetPlayerData two seconds later makes it t +
        // 2 to two decimal places. Each snapshot adds only the time since the previous one, and
        // GetPlayerData alone updates the total.
        Assert.Equal(ukupno + 2f, PlayerPrefs.GetFloat("ukupnoVremeUApplikaciji", 0), 2);
    }

    [Fact]
    public void StarijiSnimakSaKracimKatalogomSeVracaCeo()
    {
        SaveGame save = NapraviSaveGame();
        // The real static arrays are kept so the finally block can restore them even if
        // GetPlayerData throws. Otherwise later tests would see the one-element arrays.
        int[] bojanke = LibraryScreen.nizIndeksaBojankiKojeSeOtkljucavaju;
        int[] konzole = DecorDnevnaSoba.nizZaBojenjeGameKonzola;
        PlayerPrefs.SetInt("brojKoina", 1234);
        PlayerPrefs.SetString("unlocked3", "sss");
        byte[] snimak;
        try
        {
            // A save from a build that had fewer coloring pages and colourable consoles.
            LibraryScreen.nizIndeksaBojankiKojeSeOtkljucavaju = new[] { 3 };
            DecorDnevnaSoba.nizZaBojenjeGameKonzola = new[] { 0 };
            snimak = save.GetPlayerData();
        }
        finally
        {
            LibraryScreen.nizIndeksaBojankiKojeSeOtkljucavaju = bojanke;
            DecorDnevnaSoba.nizZaBojenjeGameKonzola = konzole;
        }
        PlayerPrefs.SetInt("brojKoina", 5);
        PlayerPrefs.DeleteKey("unlocked3");

        // The snapshot taken with one-element arrays is read back while the longer arrays are in
        // place, and unlocked3, BojaOutfitaModela0 and the balance 1234 must all be present
        // afterward.
        save.SetPlayerData(snimak);
        Assert.True(PlayerPrefs.HasKey("unlocked3"));
        Assert.True(PlayerPrefs.HasKey("BojaOutfitaModela0"));
        Assert.Equal(1234, PlayerPrefs.GetInt("brojKoina"));
    }

    [Fact]
    public void BezDozvoleSeNeSnima()
    {
        SaveGame save = NapraviSaveGame();
        string fajl = Path.Combine(Application.persistentDataPath, "playerInfo.dat");
        // With dozvoljeno_saveovanje false, the P key command writes no file. Set back to true,
        // the same command creates playerInfo.dat.
        save.dozvoljeno_saveovanje = false;
        Komanda("key P");
        Assert.False(File.Exists(fajl));
        save.dozvoljeno_saveovanje = true;
        Komanda("key P");
        Assert.True(File.Exists(fajl));
    }

    [Fact]
    public void PotvrdaPrepisivanjaSnima()
    {
        NapraviSaveGame();
        UcitajNivo(Scene.Glavna);
        string fajl = Path.Combine(Application.persistentDataPath, "playerInfo.dat");
        Nadji<KontrolaProtokaKrozEkrane>().UpaliSaveGameEkran();
        Assert.True(Nadji("14SaveGameEkran").activeSelf);

        GameObject dijalog = Nadji("OverWriteDijalog");
        dijalog.SetActive(true);
        // Tapping NoDugme closes the dialog without writing the file. Tapping YesDugme closes it
        // and writes the file.
        Komanda("tap NoDugme");
        Assert.False(dijalog.activeSelf);
        Assert.False(File.Exists(fajl));

        dijalog.SetActive(true);
        Komanda("tap YesDugme");
        Assert.False(dijalog.activeSelf);
        Assert.True(File.Exists(fajl));
    }
}
