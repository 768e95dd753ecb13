using UnityEngine;
using Xunit;

public class PokretanjeTest : IgraTest
{
    static void Pokreni()
    {
        Domacin.Resetuj();
        Domacin.IspisujLog = false;
        Scene.Registruj();
        PokreniIgru();
    }

    [Fact]
    public void PrvoPokretanjeOtvaraIntroADrugoDnevnuSobu()
    {
        // The first run asks the loader (level 12) for the intro.
        Domacin.UcitajNivo(Scene.Boot);
        for (int i = 0; i < 300 && Application.loadedLevel == Scene.Boot; i++) Korak();
        Assert.Equal(Scene.Loader, Application.loadedLevel);
        Assert.Equal(Scene.Intro, MedjuScenaLoader.sceneForLoadMedjuscena);
        Cekaj(1f);
        Assert.Equal(Scene.Intro, Application.loadedLevel);

        Assert.Equal(500, PlayerPrefs.GetInt("brojKoina"));
        Assert.Equal(1, PlayerPrefs.GetInt("TrenutniLevel"));
        Assert.Equal(new[] { 0, 0, 1, 0 }, PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4));
        Assert.Equal("ne", PlayerPrefs.GetString("OstavljenDaSpava"));
        Assert.True(PlayerPrefs.HasKey("tutorijal111"));
        Assert.Equal(1, PlayerPrefs.GetInt("Sesija"));
        PlayerPrefs.SetInt("brojKoina", 700);
        Domacin.Izadji();

        // A later run keeps the player as it was and opens the living room.
        Pokreni();
        Assert.Equal(Scene.Glavna, Application.loadedLevel);
        Assert.True(GameObject.Find("0DnevnaSobaHUD").activeSelf);
        Assert.Equal("700", GameObject.Find("BrojNovcica").GetComponent<TextMesh>().text);
        Assert.Equal(2, PlayerPrefs.GetInt("Sesija"));

        // The engine's messages reach the scripts, the rest of the line as the argument; only the
        // billing side confirms a purchase.
        Komanda("call Komunikacija CenaPileOFCoinsText 1,99 €");
        Assert.Equal("1,99 €", PlayerPrefs.GetString("CenaPileOFCoins"));
        Komanda("call Komunikacija KupioInApp PileOfCoins");
        Assert.Equal(700, PlayerPrefs.GetInt("brojKoina"));
    }

    [Fact]
    public void SesijeRastuDoCetiriIOstaju()
    {
        PlayerPrefs.SetInt("Sesija", 3);
        Domacin.Izadji();
        Pokreni();
        Assert.Equal(4, PlayerPrefs.GetInt("Sesija"));

        // Again through the intro, so the main scene's rate dialog does not move it on.
        PlayerPrefs.DeleteKey("tutorijal111");
        Domacin.Izadji();
        Pokreni();
        Assert.Equal(Scene.Intro, Application.loadedLevel);
        Assert.Equal(4, PlayerPrefs.GetInt("Sesija"));
    }
}
