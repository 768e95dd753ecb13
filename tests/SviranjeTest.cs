/*
 * Exercises the music room's SviranjeSoba: single notes and the strings they strum, a chord, a
 * payment every 15 seconds of free play, the memory game, and the shop and screenshot buttons.
 * UdjiUSobu fills the soba field that Okinuto and Pokazano read, so it must run before them.
 * Pokazano steps the engine frame by frame and records which note sounds start, which lets a test
 * replay whatever sequence the room demonstrated.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SviranjeTest : IgraTest
{
    SviranjeSoba soba;

    /// <summary>
    /// Opens the room through the flow controller and runs a frame before looking up SviranjeSoba.
    /// </summary>
    void UdjiUSobu()
    {
        Nadji<KontrolaProtokaKrozEkrane>().UpaliKlavirSobu();
        Korak();
        soba = Nadji<SviranjeSoba>();
    }

    void UcitajSobu()
    {
        // Starting at 100 coins lets each payment be checked as an offset of 10.
        PlayerPrefs.SetInt("brojKoina", 100);
        UcitajNivo(Scene.Glavna);
        UdjiUSobu();
    }

    /// <summary>
    /// The counter rises by one each time the string is strummed.
    /// </summary>
    int Okinuto(int zica) { return soba.ziceAnimatori[zica].GetInteger("OkiniZicu"); }

    // The notes the room demonstrates, in order, as their sounds start.
    List<int> Pokazano(float sekundi)
    {
        List<int> note = new List<int>();
        // pre holds each note's playing state from the previous frame; a note counts only when it
        // changes from silent to playing. It is recorded as index + 1 to match the "Nota" button
        // names, and 4 seconds is 240 frames.
        bool[] pre = soba.Note.Select(n => n.isPlaying).ToArray();
        for (int f = 0; f < sekundi * 60; f++)
        {
            Korak();
            for (int i = 0; i < 30; i++)
            {
                if (soba.Note[i].isPlaying && !pre[i]) note.Add(i + 1);
                pre[i] = soba.Note[i].isPlaying;
            }
        }
        return note;
    }

    [Fact]
    public void NotaSviraIOkidaZicuAAkordSestNota()
    {
        UcitajSobu();
        Komanda("tap Nota5");
        Assert.True(soba.Note[4].isPlaying);
        // Nota5 plays Note[4] and strums string 4 once; Nota11, index 10, lands on the same string
        // because 10 mod 6 is 4.
        Assert.Equal(1, Okinuto(4));
        // Note 11 strums the same string as note 5: six strings, notes wrap.
        Komanda("tap Nota11");
        Assert.Equal(2, Okinuto(4));

        // The G chord is notes 7 to 12, one on each string.
        int[] pre = Enumerable.Range(0, 6).Select(Okinuto).ToArray();
        Komanda("tap AccordGDugme");
        Cekaj(0.3f);
        Assert.All(Enumerable.Range(6, 6), i => Assert.True(soba.Note[i].isPlaying));
        // Each of the six string counters rose by exactly one, and Note[12] stayed silent, so the
        // chord is six notes only.
        Assert.Equal(pre.Select(n => n + 1), Enumerable.Range(0, 6).Select(Okinuto));
        Assert.False(soba.Note[12].isPlaying);
    }

    [Fact]
    public void SlobodnoSviranjePlacaSvakih15SekundiDokJeSobaOtvorena()
    {
        UcitajSobu();
        // Nothing is paid at 14.5 seconds, 10 coins by 15.5 and 20 by 30.5.
        Cekaj(14.5f);
        Assert.Equal(100, PlayerPrefs.GetInt("brojKoina"));
        Cekaj(1f);
        Assert.Equal(110, PlayerPrefs.GetInt("brojKoina"));
        Cekaj(15f);
        Assert.Equal(120, PlayerPrefs.GetInt("brojKoina"));

        // Closing leads to the mini games screen, and 20 more seconds there pay nothing.
        Komanda("tap CloseSviranjeDuggme");
        Assert.True(Nadji("4MiniGamesEkran").activeSelf);
        Assert.False(Nadji("9KlavirSobaHUD").activeSelf);
        Cekaj(20f);
        Assert.Equal(120, PlayerPrefs.GetInt("brojKoina"));
    }

    [Fact]
    public void MemorijaPlacaTacanNizIProduzavaGaAGreskaPonavlja()
    {
        UcitajSobu();
        // The memory button is hidden at start, so it is shown by hand; starting the game hides
        // the chords.
        Nadji("DugmeActiveMemoryGame").SetActive(true);
        Komanda("tap DugmeActiveMemoryGame");
        Assert.False(Nadji("Akordi").activeSelf);

        // The first round demonstrates two notes within 4 seconds; repeating them pays 10 coins
        // and shows pogodakGame.
        List<int> niz = Pokazano(4f);
        Assert.Equal(2, niz.Count);
        foreach (int nota in niz) Komanda("tap Nota" + nota);
        Assert.Equal(110, PlayerPrefs.GetInt("brojKoina"));
        Assert.True(soba.pogodakGame.activeSelf);

        niz = Pokazano(5f);
        Assert.Equal(3, niz.Count);
        // niz[0] % 30 + 1 is the note after the first one, with 30 wrapping to 1, so it is always
        // wrong. The mistake shows greskaGame, the same three-note length is played again, and no
        // coins are paid.
        Komanda("tap Nota" + (niz[0] % 30 + 1));
        Assert.True(soba.greskaGame.activeSelf);
        Assert.Equal(3, Pokazano(5f).Count);
        Assert.Equal(110, PlayerPrefs.GetInt("brojKoina"));
    }

    [Fact]
    public void ShopISlikanjeVodeGdeKazu()
    {
        PokreniIgru();
        UcitajSobu();
        Komanda("tap CoinsHolderDugme");
        Assert.True(Nadji("6ShopZaCoinsEkran").activeSelf);
        Assert.True(SviranjeSoba.shopIzSobeSviranje);

        // The shop hid the room, so it is opened again before the screenshot.
        UdjiUSobu();
        Komanda("tap ScreenshotDugme");
        // The base constructor empties the data folder, so the screenshot is the only PNG there;
        // its first four bytes are checked against the PNG signature.
        string slika = Directory.GetFiles(Application.persistentDataPath, "*.png").Single();
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(slika).Take(4));
        Assert.Contains("OsveziGaleriju(" + slika + ")", Domacin.AndroidPozivi);
        Assert.True(Nadji("7ShareEkran").activeSelf);
        Assert.False(Nadji("9KlavirSobaHUD").activeSelf);
    }
}
