/*
 * Checks the recording toggle kept in the static EveryPlayKontrola.snimaSe, which the music room's
 * button and the bathroom's EveryPlayKontrolaDrugeScene both read and flip. Snima reads the
 * "snima" bool on a button's Animator, so each step checks the flag and every button's animation
 * together.
 */
using UnityEngine;
using Xunit;

public class SnimanjeTest : IgraTest
{
    static bool Snima(string dugme) { return Nadji(dugme).GetComponent<Animator>().GetBool("snima"); }

    [Fact]
    public void DugmeUSobiZaSviranjePaliIGasiSnimanje()
    {
        // The boot scene runs first, then the main scene is opened directly.
        PokreniIgru();
        UcitajNivo(Scene.Glavna);
        Nadji<KontrolaProtokaKrozEkrane>().UpaliKlavirSobu();
        Korak();
        // The record buttons are hidden at start in this version; shown as the room has it.
        Nadji("RecordVideosDugme").SetActive(true);

        Komanda("tap RecordVideosDugme");
        Assert.True(EveryPlayKontrola.snimaSe);
        Assert.True(Snima("RecordDugme"));
        Assert.True(Snima("RecordVideosDugme"));

        Komanda("tap RecordVideosDugme");
        Assert.False(EveryPlayKontrola.snimaSe);
        Assert.False(Snima("RecordDugme"));
        Assert.False(Snima("RecordVideosDugme"));
        // Stopping a recording also sends OnemoguciResume(sss) to Android.
        Assert.Contains("OnemoguciResume(sss)", Domacin.AndroidPozivi);
    }

    [Fact]
    public void KupatiloDeliStanjeSnimanja()
    {
        // The flag is set before loading, so the bathroom starts with recording on; dirtiness 5
        // gives the dog its dirty-teeth state.
        EveryPlayKontrola.snimaSe = true;
        PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", 5);
        UcitajNivo(Scene.PranjeZuba);
        Animator pas = Nadji("PasPranjeZuba").GetComponent<Animator>();
        EveryPlayKontrolaDrugeScene snimanje = Nadji<EveryPlayKontrolaDrugeScene>();
        Assert.True(Snima("RecordDugmePranjeZuba"));

        snimanje.SnimanjeDugme();
        Assert.False(EveryPlayKontrola.snimaSe);
        Assert.False(Snima("RecordDugmePranjeZuba"));

        // Starting a recording sends the dog, showing its dirty teeth, back to idle.
        Assert.Equal(7, pas.GetInteger("IntSwitch"));
        snimanje.SnimanjeDugme();
        Assert.True(EveryPlayKontrola.snimaSe);
        Assert.True(Snima("RecordDugmePranjeZuba"));
        Assert.Equal(0, pas.GetInteger("IntSwitch"));
    }
}
