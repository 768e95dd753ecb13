using System.Linq;
using UnityEngine;
using Xunit;

public class TutorijaliTest : IgraTest
{
    static readonly string[] delovi = { "360 563", "424 563", "488 563", "360 486", "424 486", "488 486" };

    static SkinnedMeshRenderer Zubi() { return Nadji("Zubi").GetComponent<SkinnedMeshRenderer>(); }

    [Fact]
    public void IntroPranjeOtvaraZatvaranjeIZubeOstavljaCiste()
    {
        PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", 5);
        UcitajNivo(Scene.Intro);
        Assert.False(Nadji("CloseDugme").activeSelf);

        foreach (string deo in delovi) Komanda("drag Cetkica " + deo);

        Assert.All(Enumerable.Range(4, 6), i => Assert.Equal(100f, Zubi().GetBlendShapeWeight(i)));
        Assert.True(Nadji("CloseDugme").activeSelf);
        Assert.Equal(25, PlayerPrefs.GetInt("trenutnaVrednostCistoceZuba"));
        Assert.Equal(0, Nadji("DrzacPene").transform.childCount);
    }

    [Fact]
    public void IntroDodajeDvadesetAPrekoPedesetSkaceNaSto()
    {
        PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", 5);
        UcitajNivo(Scene.Intro);
        Domacin.Mis(Domacin.TackaNaEkranu(Scene.HudKamera, Nadji("Cetkica").transform.position), true);
        Korak();

        // A hit every fifth frame over the upper left part (blend shape 9): 20, 40, then 100.
        Domacin.Mis(new Vector3(360f, 563f, 0f), true);
        Korak(5);
        Assert.Equal(20f, Zubi().GetBlendShapeWeight(9));
        Korak(5);
        Assert.Equal(40f, Zubi().GetBlendShapeWeight(9));
        Korak(5);
        Assert.Equal(100f, Zubi().GetBlendShapeWeight(9));

        // The upper middle fills its right neighbour first.
        Domacin.Mis(new Vector3(424f, 563f, 0f), true);
        Korak(5);
        Assert.Equal(new[] { 20f, 0f }, new[] { Zubi().GetBlendShapeWeight(8), Zubi().GetBlendShapeWeight(7) });

        // Released with teeth still dirty: no close button, the teeth stay marked dirty.
        Domacin.Mis(Input.mousePosition, false);
        Korak();
        Assert.False(Nadji("CloseDugme").activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("trenutnaVrednostCistoceZuba"));
    }

    [Fact]
    public void TutorijalSaHranomGotovKadNestaneSvihKomadica()
    {
        PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", 5);
        UcitajNivo(Scene.TutorijalHrana);

        foreach (string deo in delovi.Take(5)) Komanda("drag Cetkica " + deo);
        Assert.True(Nadji("KomadicHrane5").activeSelf);
        Assert.False(Nadji("CloseDugme").activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("trenutnaVrednostCistoceZuba"));

        Komanda("drag Cetkica " + delovi[5]);
        Assert.All(Enumerable.Range(0, 6), i => Assert.False(Nadji("KomadicHrane" + i).activeSelf));
        Assert.True(Nadji("CloseDugme").activeSelf);
        Assert.Equal(25, PlayerPrefs.GetInt("trenutnaVrednostCistoceZuba"));
    }
}
