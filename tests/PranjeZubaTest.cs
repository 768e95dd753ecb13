using System.Linq;
using UnityEngine;
using Xunit;

public class PranjeZubaTest : IgraTest
{
    // The six parts of the mouth, in screen pixels: upper row left to right, then the lower row.
    internal static readonly string[] delovi = { "360 563", "424 563", "488 563", "360 486", "424 486", "488 486" };

    internal static SkinnedMeshRenderer Zubi() { return Nadji("Zubi").GetComponent<SkinnedMeshRenderer>(); }

    static float[] Tezine() { return Enumerable.Range(4, 6).Select(i => Zubi().GetBlendShapeWeight(i)).ToArray(); }

    static void OperiSve()
    {
        foreach (string deo in delovi) Komanda("drag Cetkica " + deo);
    }

    // The finger on the brush, then held over a screen pixel for some frames.
    static void Uzmi()
    {
        Domacin.Mis(Domacin.TackaNaEkranu(Scene.HudKamera, zalepiLevoCasa.pocPozCetkice), true);
        Korak();
    }

    static void Drzi(float x, float y, int frejmova)
    {
        Domacin.Mis(new Vector3(x, y, 0f), true);
        Korak(frejmova);
    }

    static void Pusti()
    {
        Domacin.Mis(Input.mousePosition, false);
        Korak();
    }

    [Fact]
    public void PranjePrljavihZubaCistiUstaIPlaca()
    {
        PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", 5);
        PlayerPrefs.SetInt("brojKoina", 100);
        UcitajNivo(Scene.PranjeZuba);

        OperiSve();
        Cekaj(1.5f);

        Assert.All(Tezine(), t => Assert.Equal(100f, t));
        Assert.Equal(25, PlayerPrefs.GetInt("trenutnaVrednostCistoceZuba"));
        Assert.Equal(110, PlayerPrefs.GetInt("brojKoina"));
        Assert.Equal(zalepiLevoCasa.pocPozCetkice, Nadji("Cetkica").transform.position);
        Assert.Equal(0, Nadji("DrzacPene").transform.childCount);
        // One brushing, one payment of points.
        Assert.Equal(25, PlayerPrefs.GetInt("TrenutniPoeni"));
    }

    [Fact]
    public void DvaPotezaCisteZonuASredinaPrvoSusede()
    {
        PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", 5);
        UcitajNivo(Scene.PranjeZuba);
        Assert.All(Tezine(), t => Assert.Equal(0f, t));
        Uzmi();

        // A hit is every fifth frame over the mouth: upper left is blend shape 9.
        Drzi(360, 563, 5);
        Assert.Equal(25f, Zubi().GetBlendShapeWeight(9));
        Drzi(360, 563, 5);
        Assert.Equal(100f, Zubi().GetBlendShapeWeight(9));
        Assert.True(Nadji("DrzacPene").transform.childCount > 0);

        // The upper middle (7) fills its right neighbour (8) first, then itself.
        Drzi(424, 563, 10);
        Assert.Equal(new[] { 100f, 0f }, new[] { Zubi().GetBlendShapeWeight(8), Zubi().GetBlendShapeWeight(7) });
        Drzi(424, 563, 10);
        Assert.Equal(100f, Zubi().GetBlendShapeWeight(7));

        // The lower middle (4) fills lower left (6), then lower right (5); the lower parts map 6, 4, 5.
        Drzi(424, 486, 10);
        Assert.Equal(new[] { 0f, 0f, 100f }, new[] { Zubi().GetBlendShapeWeight(4), Zubi().GetBlendShapeWeight(5), Zubi().GetBlendShapeWeight(6) });
        Drzi(488, 486, 10);
        Assert.Equal(100f, Zubi().GetBlendShapeWeight(5));
        Assert.Equal(0f, Zubi().GetBlendShapeWeight(4));

        // Releasing puts the brush back and clears the foam at the end of the frame.
        Pusti();
        Assert.Equal(zalepiLevoCasa.pocPozCetkice, Nadji("Cetkica").transform.position);
        Assert.Equal(0, Nadji("DrzacPene").transform.childCount);
    }

    [Theory]
    [InlineData(17, 40f, 100f)]
    [InlineData(12, 15f, 40f)]
    public void ManjePrljaviZubiTrebajuManjePoteza(int cistoca, float naPocetku, float posleJednog)
    {
        PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", cistoca);
        UcitajNivo(Scene.PranjeZuba);
        Assert.All(Tezine(), t => Assert.Equal(naPocetku, t));
        Uzmi();
        Drzi(360, 563, 5);
        Assert.Equal(posleJednog, Zubi().GetBlendShapeWeight(9));
        Pusti();
    }

    [Fact]
    public void NovciciJednomACistiZubiNistaNePlacaju()
    {
        PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", 5);
        PlayerPrefs.SetInt("brojKoina", 100);
        UcitajNivo(Scene.PranjeZuba);
        OperiSve();
        Komanda("drag Cetkica 424 563");
        Cekaj(3f);
        Assert.Equal(110, PlayerPrefs.GetInt("brojKoina"));

        // Teeth that start clean: brushing pays no points, no coins, no achievement count.
        int poeni = PlayerPrefs.GetInt("TrenutniPoeni");
        int opranih = PlayerPrefs.GetInt("BrojOpranihZuba");
        UcitajNivo(Scene.PranjeZuba);
        Assert.All(Tezine(), t => Assert.Equal(100f, t));
        OperiSve();
        Cekaj(3f);
        Assert.Equal(110, PlayerPrefs.GetInt("brojKoina"));
        Assert.Equal(poeni, PlayerPrefs.GetInt("TrenutniPoeni"));
        Assert.Equal(opranih, PlayerPrefs.GetInt("BrojOpranihZuba"));
    }

    [Fact]
    public void KupatiloDobijaSacuvanePaterne()
    {
        PlayerPrefs.SetInt("SelektovanPodKupatilo", 2);
        PlayerPrefs.SetInt("SelektovanZidKupatilo", 1);
        UcitajNivo(Scene.PranjeZuba);

        PodesiPozadinePranjeZuba pozadine = Nadji<PodesiPozadinePranjeZuba>();
        Assert.Equal("2", pozadine.plocicePranjeZuba.mainTexture.name);
        Assert.Equal(new Vector2(3f, 1.5f), pozadine.plocicePranjeZuba.mainTextureScale);
        Assert.Equal("1", pozadine.zidPranjeZuba.mainTexture.name);
        Assert.Equal(new Vector2(1.5f, 1.5f), pozadine.zidPranjeZuba.mainTextureScale);
    }
}
