/*
 * Checks how CoinsKontroler keeps the coin balance under the PlayerPrefs key brojKoina. The spend
 * check subtracts the price only when the balance covers it. A missing key counts as a starting
 * 1000. The BrojNovcica and BrojNovcicaShop labels move gradually toward a new balance rather than
 * jumping to it.
 */
using UnityEngine;
using Xunit;

public class NovciciTest : IgraTest
{
    [Fact]
    public void PotrosnjaCelogStanjaOstavljaNuluAViseSeOdbija()
    {
        PlayerPrefs.SetInt("brojKoina", 300);
        UcitajNivo(Scene.Glavna);
        CoinsKontroler novcici = Nadji<CoinsKontroler>();

        // Worked case: 301 against 300 fails and leaves 300. Exactly 300 succeeds and saves 0, so
        // equality is enough and the subtraction happens in the same call. A further 1 then fails
        // at 0.
        Assert.False(novcici.ProveriDaLiImaDovoljnoKoina(301));
        Assert.Equal(300, PlayerPrefs.GetInt("brojKoina"));
        Assert.True(novcici.ProveriDaLiImaDovoljnoKoina(300));
        Assert.Equal(0, PlayerPrefs.GetInt("brojKoina"));
        Assert.False(novcici.ProveriDaLiImaDovoljnoKoina(1));
        Assert.Equal(0, PlayerPrefs.GetInt("brojKoina"));
    }

    [Fact]
    public void BezSacuvanogStanjaVaziPocetnih1000()
    {
        UcitajNivo(Scene.Glavna);
        CoinsKontroler novcici = Nadji<CoinsKontroler>();
        TextMesh natpis = Nadji("BrojNovcica").GetComponent<TextMesh>();

        // Back from the background before any balance was saved.
        Domacin.Pauza(true);
        Domacin.Pauza(false);
        // With no brojKoina key the label still reads 1000 after pausing and resuming, and
        // spending 300 saves 700, so 1000 is the value read in place of a missing key.
        Assert.Equal("1000", natpis.text);

        // The first purchase spends from the starting coins.
        Assert.True(novcici.ProveriDaLiImaDovoljnoKoina(300));
        Assert.Equal(700, PlayerPrefs.GetInt("brojKoina"));
    }

    [Fact]
    public void NatpisiBrojeDoNovogStanja()
    {
        PlayerPrefs.SetInt("brojKoina", 100);
        UcitajNivo(Scene.Glavna);
        TextMesh natpis = Nadji("BrojNovcica").GetComponent<TextMesh>();
        TextMesh natpisShopa = Nadji("BrojNovcicaShop").GetComponent<TextMesh>();
        Assert.Equal("100", natpis.text);

        CoinsKontroler.IzmeniStanjeCoina(1000);
        Korak(3);
        // IzmeniStanjeCoina adds a delta, here 100 + 1000 = 1100. Three Korak calls later the
        // label lies strictly between the old and new values, and after Cekaj(2f) both labels show
        // 1100. The same happens going down by 1100 to 0.
        Assert.InRange(int.Parse(natpis.text), 101, 1099);
        Cekaj(2f);
        Assert.Equal("1100", natpis.text);
        Assert.Equal("1100", natpisShopa.text);

        CoinsKontroler.IzmeniStanjeCoina(-1100);
        Korak(3);
        Assert.InRange(int.Parse(natpis.text), 1, 1099);
        Cekaj(2f);
        Assert.Equal("0", natpis.text);
        Assert.Equal("0", natpisShopa.text);
    }
}
