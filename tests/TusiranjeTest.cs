/*
 * Drives the shower scene's KontrolaAnimacijaTusiranje directly: each touch sets an animator
 * integer and plays one sound, listening turns on only with no foam and no share screen, and the
 * idle animation is chosen from the KontrolaEnergija flags. UdjiUTus loads the scene and fills the
 * pas and animator fields the tests share.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class TusiranjeTest : IgraTest
{
    KontrolaAnimacijaTusiranje pas;
    Animator animator;

    void UdjiUTus()
    {
        UcitajNivo(Scene.Tusiranje);
        pas = Nadji<KontrolaAnimacijaTusiranje>();
        animator = pas.animatorPasTusiranje;
    }

    int[] ZvuciKojiSviraju()
    {
        // The indexes of the sounds in kojiZvuk.zvuci that are playing now.
        return Enumerable.Range(0, pas.kojiZvuk.zvuci.Length).Where(i => pas.kojiZvuk.zvuci[i].isPlaying).ToArray();
    }

    [Fact]
    public void DodiriPustajuSvojeAnimacijeIZvuke()
    {
        UdjiUTus();
        // Each row is a reaction, the animator parameter it sets, the expected value and the one
        // sound index that should play; the ears use the separate layer parameter.
        var reakcije = new (Action reakcija, string parametar, int vrednost, int zvuk)[]
        {
            (pas.KlikNaStomak, "BrojAnimacije", 33, 72),
            (pas.KlikNaGlavu, "BrojAnimacije", 1, 58),
            (pas.PustiAnimRadujeSeZbogPranja, "BrojAnimacije", 72, 45),
            (pas.KlikNaLevoUvo, "BrojAnimacijeLayerUsi", 1, 74),
            (pas.KlikNaDesnoUvo, "BrojAnimacijeLayerUsi", 2, 74),
        };
        foreach (var r in reakcije)
        {
            // Waiting before each reaction and four frames after it lets the assertion find only
            // that reaction's sound playing.
            Cekaj(0.6f);
            r.reakcija();
            Korak(4);
            Assert.Equal(r.vrednost, animator.GetInteger(r.parametar));
            Assert.Equal(new[] { r.zvuk }, ZvuciKojiSviraju());
        }

        // Soaping sets 40 and showering 41.
        pas.SapunjaSe();
        Korak(4);
        Assert.Equal(40, animator.GetInteger("BrojAnimacije"));
        pas.TusiraSe();
        Korak(4);
        Assert.Equal(41, animator.GetInteger("BrojAnimacije"));
    }

    [Fact]
    public void SlusanjeNeKadJeNasapunjanIliJeShareEkran()
    {
        UdjiUTus();
        GameObject slusanje = pas.ObjekatZaSlusanje;

        // One child under drzacPene is enough to keep listening off; the frame after Destroy lets
        // the removal take effect before the next check.
        GameObject pena = Scene.Objekat("Pena", Nadji<TusiranjeSoba>().drzacPene);
        pas.UkljuciSlusanje("idle");
        Assert.False(slusanje.activeSelf);
        UnityEngine.Object.Destroy(pena);
        Korak();

        pas.ShareEkran.SetActive(true);
        pas.UkljuciSlusanje("idle");
        Assert.False(slusanje.activeSelf);
        pas.ShareEkran.SetActive(false);

        pas.UkljuciSlusanje("idle");
        Assert.True(slusanje.activeSelf);
    }

    [Fact]
    public void IdlePratiPotrebeINeGladi()
    {
        // With no flags, idle is 0 and does not set gladanJe.
        UdjiUTus();
        pas.PustiIdle("");
        Assert.Equal(0, animator.GetInteger("BrojAnimacije"));
        Assert.False(KontrolaEnergija.gladanJe);

        // The flags accumulate, so each new value shows which flag wins: umoranJe over smorenJe
        // (21), bolestanJe over both (34), and gladanJe over all three (23).
        KontrolaEnergija.smorenJe = true;
        pas.PustiIdle("");
        Assert.Equal(20, animator.GetInteger("BrojAnimacije"));
        KontrolaEnergija.umoranJe = true;
        pas.PustiIdle("");
        Assert.Equal(21, animator.GetInteger("BrojAnimacije"));
        KontrolaEnergija.bolestanJe = true;
        pas.PustiIdle("");
        Assert.Equal(34, animator.GetInteger("BrojAnimacije"));
        KontrolaEnergija.gladanJe = true;
        pas.PustiIdle("");
        Assert.Equal(23, animator.GetInteger("BrojAnimacije"));
    }
}
