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
        Pokreni();
        Assert.Equal(Scene.Intro, Application.loadedLevel);
        Assert.Equal(500, PlayerPrefs.GetInt("brojKoina"));
        Domacin.Izadji();

        Pokreni();
        Assert.Equal(Scene.Glavna, Application.loadedLevel);
        Assert.True(GameObject.Find("0DnevnaSobaHUD").activeSelf);
        Assert.Equal("500", GameObject.Find("BrojNovcica").GetComponent<TextMesh>().text);
    }
}
