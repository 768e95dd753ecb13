/*
 * Tests the tutorial scenes through the shared game test base. Each test seeds the saved tooth
 * cleanliness value, loads a scene, moves the brush with scripted drag commands or simulated mouse
 * input, and then checks blend shape weights, the close button, the food pieces and the saved
 * value. The list of tooth parts and the teeth renderer come from PranjeZubaTest.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorijaliTest : IgraTest
{
    [Fact]
    public void IntroPranjeOtvaraZatvaranjeIZubeOstavljaCiste()
    {
        // Seeding 5 makes the later value of 25 a visible write made when brushing finishes.
        PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", 5);
        UcitajNivo(Scene.Intro);
        Assert.False(Nadji("CloseDugme").activeSelf);

        foreach (string deo in PranjeZubaTest.delovi) Komanda("drag Cetkica " + deo);

        // Range(4, 6) covers blend shapes 4 through 9, and each must reach full weight.
        Assert.All(Enumerable.Range(4, 6), i => Assert.Equal(100f, PranjeZubaTest.Zubi().GetBlendShapeWeight(i)));
        Assert.True(Nadji("CloseDugme").activeSelf);
        Assert.Equal(25, PlayerPrefs.GetInt("trenutnaVrednostCistoceZuba"));
        Assert.Equal(0, Nadji("DrzacPene").transform.childCount);
    }

    [Fact]
    public void IntroDodajeDvadesetAPrekoPedesetSkaceNaSto()
    {
        PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", 5);
        UcitajNivo(Scene.Intro);
        // Presses on the brush's screen position before the pointer moves over the teeth.
        Domacin.Mis(Domacin.TackaNaEkranu(Scene.HudKamera, Nadji("Cetkica").transform.position), true);
        Korak();

        // A hit every fifth frame over the upper left part (blend shape 9): 20, 40, then 100.
        Domacin.Mis(new Vector3(360f, 563f, 0f), true);
        Korak(5);
        Assert.Equal(20f, PranjeZubaTest.Zubi().GetBlendShapeWeight(9));
        Korak(5);
        Assert.Equal(40f, PranjeZubaTest.Zubi().GetBlendShapeWeight(9));
        Korak(5);
        Assert.Equal(100f, PranjeZubaTest.Zubi().GetBlendShapeWeight(9));

        // The upper middle fills its right neighbour first.
        Domacin.Mis(new Vector3(424f, 563f, 0f), true);
        Korak(5);
        Assert.Equal(new[] { 20f, 0f }, new[] { PranjeZubaTest.Zubi().GetBlendShapeWeight(8), PranjeZubaTest.Zubi().GetBlendShapeWeight(7) });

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

        // With only the first five parts brushed, KomadicHrane5 is still active, so there is no
        // close button and the value stays 5.
        foreach (string deo in PranjeZubaTest.delovi.Take(5)) Komanda("drag Cetkica " + deo);
        Assert.True(Nadji("KomadicHrane5").activeSelf);
        Assert.False(Nadji("CloseDugme").activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("trenutnaVrednostCistoceZuba"));

        Komanda("drag Cetkica " + PranjeZubaTest.delovi[5]);
        // Range(0, 6) checks KomadicHrane0 through KomadicHrane5.
        Assert.All(Enumerable.Range(0, 6), i => Assert.False(Nadji("KomadicHrane" + i).activeSelf));
        Assert.True(Nadji("CloseDugme").activeSelf);
        Assert.Equal(25, PlayerPrefs.GetInt("trenutnaVrednostCistoceZuba"));
    }
}
