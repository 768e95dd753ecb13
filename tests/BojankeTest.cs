using UnityEngine;
using Xunit;

public class BojankeTest : IgraTest
{
    static Vector3 Tacka(string dugme) { return Domacin.TackaNaEkranu(Scene.HudKamera, Domacin.Centar(Nadji(dugme))); }

    [Fact]
    public void DugmeOtvaraUredjenjeDnevneSobe()
    {
        UcitajNivo(Scene.Bojanke);
        Komanda("tap CeloDugmeButton");

        Assert.Equal(Scene.Glavna, Application.loadedLevel);
        Assert.True(Nadji("4DecorDnevna3D").activeSelf);
        Assert.True(Nadji("4DecorDnevnaHUD").activeSelf);
        Assert.False(Nadji("0DnevnaSobaHUD").activeSelf);
        // The flag is used once: the next start of the main scene is the plain one.
        Assert.False(CommunicationColoringPages.RoomDecorIzBojanke);
    }

    [Fact]
    public void DodirZaNastavakVracaNaDeljenje()
    {
        UcitajNivo(Scene.Bojanke);
        // Pressed on one button and released on the other: no click.
        Domacin.Mis(Tacka("CeloDugmeButton"), true);
        Korak();
        Domacin.Mis(Tacka("tapToContinue"), false);
        Korak();
        Assert.True(Nadji("3RoomDecorScreen").activeSelf);

        Komanda("tap tapToContinue");

        Assert.Equal(Scene.Bojanke, Application.loadedLevel);
        Assert.True(Nadji("2ShareScreen").activeSelf);
        Assert.False(Nadji("3RoomDecorScreen").activeSelf);
    }
}
