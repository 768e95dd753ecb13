using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: a fresh engine, the game's shared state as a new run has it, and empty
/// preferences in one data folder for the whole run; an error the engine logged fails the test.
/// </summary>
public abstract class IgraTest : IDisposable
{
    static readonly string fascikla = Path.Combine(Path.GetTempPath(), "igra-testovi-" + Environment.ProcessId);

    protected IgraTest()
    {
        Domacin.Resetuj();
        if (Directory.Exists(fascikla)) Directory.Delete(fascikla, true);
        Domacin.PersistentDataPath = fascikla;
        Domacin.IspisujLog = false;
        Domacin.Seme(7);
        Scene.Registruj();

        KontrolaProtokaKrozEkrane.izMiniIgrica = false;
        KontrolaProtokaKrozEkrane.kojaSoba = 0;
        CommunicationColoringPages.RoomDecorIzBojanke = false;
        MedjuScenaLoader.sceneForLoadMedjuscena = PozicijePandePoSobama.indeksGlavneSceneMali;
        Komunikacija.Chartboost = false;
        Komunikacija.imaVideoReklame = false;
        Komunikacija.prikaziSpecial = false;
        Komunikacija.imaNativeAdDreaming = false;
        Komunikacija.blokirajSlusanjeZbogVidea = false;
        Komunikacija.upaliVolumeEkran = false;
        Komunikacija.upaliMikrofonGlavnaScena = false;
        Komunikacija.updateDostupan = false;
        Komunikacija.listOfNotShownShownSelfieCharacters.Clear();
        KontrolaEnergija.gladanJe = KontrolaEnergija.bolestanJe = KontrolaEnergija.umoranJe = KontrolaEnergija.smorenJe = false;
        Frizider7Potions.shopIzFrizidera = false;
        SviranjeSoba.shopIzSobeSviranje = false;
        EveryPlayKontrola.snimaSe = false;
        KontrolaDijaloga.aktivanDijalog = false;
        SettingsEkran.muzika = SettingsEkran.widget = true;
        SpavacaSoba.spavaAvatar = false;
    }

    public virtual void Dispose()
    {
        Assert.Empty(Domacin.Greske);
    }

    protected static void Korak(int frejmova = 1)
    {
        for (int i = 0; i < frejmova; i++) Domacin.Korak(1f / 60f);
    }

    protected static void Cekaj(float sekunde)
    {
        Domacin.Cekaj(sekunde, 1f / 60f);
    }

    /// <summary>The game's start, as the engine runs it: the boot scene, until the start has loaded its scene.</summary>
    protected static void PokreniIgru()
    {
        Domacin.UcitajNivo(Scene.Boot);
        Cekaj(5f);
    }

    /// <summary>A later run, past the intro: the start opens the main scene with Komunikacija from the boot scene; no coins.</summary>
    protected static void UdjiUGlavnu()
    {
        PlayerPrefs.SetString("tutorijal111", "sss");
        PokreniIgru();
        PlayerPrefs.SetInt("brojKoina", 0);
    }

    /// <summary>Opens a level as the editor would, and runs its first frame.</summary>
    protected static void UcitajNivo(int nivo)
    {
        Domacin.UcitajNivo(nivo);
        Korak();
    }

    /// <summary>One of the example's commands, e.g. "tap GoDugme".</summary>
    protected static void Komanda(string komanda)
    {
        Program.Komanda(komanda.Split(' '));
    }

    /// <summary>The object of that name, shown or not.</summary>
    protected static GameObject Nadji(string ime)
    {
        return Domacin.Objekti.First(go => go.name == ime);
    }

    protected static bool Prikazano(string ime)
    {
        return Nadji(ime).activeInHierarchy;
    }

    /// <summary>The first component of that type in the scene, shown or not.</summary>
    protected static T Nadji<T>() where T : Component
    {
        return Domacin.Objekti.Select(go => go.GetComponent<T>()).First(c => c != null);
    }
}
