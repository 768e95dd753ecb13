using UnityEngine;
using Xunit;

public class PrebacivanjeTest : IgraTest
{
    [Fact]
    public void SobaSePrikazujeU3DINaHUDuZajedno()
    {
        UcitajNivo(Scene.Glavna);
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();
        KontrolaEkrana3D ekrani3d = Nadji<KontrolaEkrana3D>();
        KontrolaEkranaHUD hud = Nadji<KontrolaEkranaHUD>();

        protok.UpaliSobuKuhinju();
        for (int i = 0; i < ekrani3d.sobe3D.Length; i++)
        {
            Assert.Equal(i == 1, ekrani3d.sobe3D[i].activeSelf);
            Assert.Equal(i == 1, hud.sobe2D[i].activeSelf);
        }

        // The gym: its own middle buttons, the living room's extras hidden.
        protok.TeretanaSoba();
        Assert.True(Prikazano("14Teretana3D") && Prikazano("14TeretanaHUD"));
        Assert.True(Prikazano("DugmeVezbanje"));
        Assert.False(Prikazano("DugmeIgrice") || Prikazano("DnevnaSobaDodaci"));

        // Rooms 4 to 7 and 13 hide the shared 3D scene with the dog; the others show it.
        for (int i = 0; i < ekrani3d.sobe3D.Length; i++)
        {
            ekrani3d.PromeniSobu(i);
            Assert.Equal(!(i >= 4 && i <= 7 || i == 13), Prikazano("Sve3D"));
        }
    }

    [Fact]
    public void PrethodnaSobaVracaUSobuIzKojeSeOtislo()
    {
        UcitajNivo(Scene.Glavna);
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();

        protok.UpaliSobuKupatilo();
        protok.UpaliSettings();
        Assert.False(Prikazano("2KupatiloHUD"));
        protok.UpaliPrethodnuSobu();
        Assert.True(Prikazano("2Kupatilo3D") && Prikazano("2KupatiloHUD") && Prikazano("ZajednickoZaSobe"));
        Assert.False(Prikazano("0SettingsEkran"));

        // A decor room leaves the room index as it was.
        protok.UpaliSobuKuhinju();
        protok.UpaliDecorSobuKuhinju();
        protok.UpaliPrethodnuSobu();
        Assert.True(Prikazano("1KuhinjaHUD") && Prikazano("ZajednickoZaSobe"));

        // After a screenshot in the music room, back goes to the music room first.
        protok.UpaliKlavirSobu();
        Komanda("tap ScreenshotDugme");
        Assert.True(Prikazano("7ShareEkran"));
        protok.UpaliPrethodnuSobu();
        Assert.True(Prikazano("9KlavirSobaHUD"));
        protok.UpaliPrethodnuSobu();
        Assert.True(Prikazano("1KuhinjaHUD"));
    }

    [Fact]
    public void PopustSePrikazujePremaKljucuPonude()
    {
        UcitajNivo(Scene.Glavna);
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();
        LevelKontroler level = Nadji<LevelKontroler>();

        // Without the offer key the buttons stay as they were.
        protok.UpaliSobuKupatilo();
        level.UgasiSpecialOffer();
        protok.UpaliSettings();
        protok.UpaliPrethodnuSobu();
        Assert.False(Prikazano("DiscountDugme") || Prikazano("DiscountDugmeKupatilo"));

        // With it: the bathroom's own button in the bathroom, the common one elsewhere.
        PlayerPrefs.SetString("UpaliSpecialOffer", "sss");
        protok.UpaliSettings();
        protok.UpaliPrethodnuSobu();
        Assert.True(Prikazano("DiscountDugmeKupatilo"));
        Assert.False(Prikazano("DiscountDugme"));

        protok.UpaliSobuSpavacu();
        level.UgasiSpecialOffer();
        PlayerPrefs.SetString("UpaliSpecialOffer", "sss");
        protok.UpaliSettings();
        protok.UpaliPrethodnuSobu();
        Assert.True(Prikazano("DiscountDugme"));
        Assert.False(Prikazano("DiscountDugmeKupatilo"));
    }
}
