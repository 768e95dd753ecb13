/*
 * Drives the dog's listening and talking-back cycle by feeding a 16 kHz signal to the microphone
 * through Domacin.HraniMikrofon and then starting listening on the dog. While listening,
 * ObjekatZaSlusanje is active and the animator integer is 67. The recording then plays back from
 * that object's AudioSource with the integer at 66 and OtvorenaUsta following the sound, and
 * afterward everything returns to 0 and the object turns off. Silence, the video block, a short
 * delay after ZaustaviCekanje and a pause mid-playback each stop or block this cycle. The
 * tooth-brushing dog uses IntSwitch for the same states.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SlusanjeTest : IgraTest
{
    // A loud voice: a 180 Hz tone at 0.3 for the given seconds, at 16 kHz.
    static float[] Glas(float sekundi)
    {
        // The length is 16000 × seconds, truncated, so Glas(1f) gives 16000 samples and Glas(0.5f)
        // gives 8000. The peak of 0.3 is what the 0.29 to 0.31 playback check expects.
        float[] u = new float[(int)(16000 * sekundi)];
        for (int i = 0; i < u.Length; i++) u[i] = 0.3f * (float)Math.Sin(2 * Math.PI * 180 * i / 16000);
        return u;
    }

    static void Reci(float[] glas, string pas)
    {
        // The samples are supplied before UkljuciSlusanje is sent, so they are already waiting
        // when listening begins.
        Domacin.HraniMikrofon(glas, 16000);
        GameObject.Find(pas).SendMessage("UkljuciSlusanje", "idle");
        Korak();
    }

    [Fact]
    public void PasPonavljaGlasIMiciUsta()
    {
        UcitajNivo(Scene.Glavna);
        Animator animator = Nadji("Pas").GetComponent<Animator>();
        GameObject slusanje = Nadji("ObjekatZaSlusanje");
        AudioSource izvor = slusanje.GetComponent<AudioSource>();

        Reci(Glas(1f), "Pas");
        Assert.True(slusanje.activeSelf);
        Assert.Equal(67, animator.GetInteger("BrojAnimacije"));

        // The recording ends after the voice and a pause, then it plays back while the dog talks.
        int frejm = 0;
        while (!izvor.isPlaying && frejm++ < 300) Korak();
        Assert.Equal(66, animator.GetInteger("BrojAnimacije"));
        // The clip is the 1 s voice plus at most a quarter second, and its peak matches the 0.3
        // input.
        Assert.InRange(izvor.clip.length, 1f, 1.25f);
        float[] snimak = new float[izvor.clip.samples];
        izvor.clip.GetData(snimak, 0);
        Assert.InRange(snimak.Max(), 0.29f, 0.31f);

        float usta = 0f;
        while (izvor.isPlaying)
        {
            Korak();
            usta = Math.Max(usta, animator.GetFloat("OtvorenaUsta"));
        }
        // Five more steps after playback ends must bring the mouth back to 0, BrojAnimacije to 0
        // and ObjekatZaSlusanje to inactive, even though the peak opening during playback was
        // above 0.5.
        Korak(5);
        Assert.True(usta > 0.5f);
        Assert.Equal(0f, animator.GetFloat("OtvorenaUsta"));
        Assert.Equal(0, animator.GetInteger("BrojAnimacije"));
        Assert.False(slusanje.activeSelf);
    }

    [Fact]
    public void TisinaGasiSlusanje()
    {
        UcitajNivo(Scene.Glavna);
        Animator animator = Nadji("Pas").GetComponent<Animator>();
        Reci(new float[0], "Pas");
        Assert.True(Nadji("ObjekatZaSlusanje").activeSelf);
        // With empty input, listening is active right after it starts and inactive after
        // Cekaj(0.6f), with the animation back at 0.
        Cekaj(0.6f);
        Assert.False(Nadji("ObjekatZaSlusanje").activeSelf);
        Assert.Equal(0, animator.GetInteger("BrojAnimacije"));
    }

    [Fact]
    public void SlusanjeBlokiranoVideomIKratkoPosleZaustavljanja()
    {
        UcitajNivo(Scene.Glavna);
        KontrolaAnimacija pas = Nadji<KontrolaAnimacija>();

        Komunikacija.blokirajSlusanjeZbogVidea = true;
        pas.UkljuciSlusanje("idle");
        Assert.False(pas.ObjekatZaSlusanje.activeSelf);
        Komunikacija.blokirajSlusanjeZbogVidea = false;

        // After ZaustaviCekanje(1), a start 0.1 s later is refused and one 0.25 s later is
        // accepted. For the brushing dog, a start right away is refused and one after 0.25 s is
        // accepted.
        pas.ZaustaviCekanje(1);
        Cekaj(0.1f);
        pas.UkljuciSlusanje("idle");
        Assert.False(pas.ObjekatZaSlusanje.activeSelf);
        Cekaj(0.15f);
        pas.UkljuciSlusanje("idle");
        Assert.True(pas.ObjekatZaSlusanje.activeSelf);

        // The brushing dog blocks the same way.
        UcitajNivo(Scene.PranjeZuba);
        KontrolaAnimacijaPranjeZuba pasPranje = Nadji<KontrolaAnimacijaPranjeZuba>();
        pasPranje.ZaustaviCekanje(1);
        pasPranje.UkljuciSlusanje("idle");
        Assert.False(pasPranje.ObjekatZaSlusanje.activeSelf);
        Cekaj(0.25f);
        pasPranje.UkljuciSlusanje("idle");
        Assert.True(pasPranje.ObjekatZaSlusanje.activeSelf);
    }

    [Fact]
    public void GovorPrekinutPauzomNePomeraUstaPriSledecemSlusanju()
    {
        UcitajNivo(Scene.Glavna);
        Animator animator = Nadji("Pas").GetComponent<Animator>();
        GameObject slusanje = Nadji("ObjekatZaSlusanje");
        AudioSource izvor = slusanje.GetComponent<AudioSource>();
        Reci(Glas(1f), "Pas");
        int frejm = 0;
        while (!izvor.isPlaying && frejm++ < 300) Korak();
        Korak(5);

        // Pausing while the recording plays turns listening off. At the next listening,
        // OtvorenaUsta stays 0 for 30 steps while BrojAnimacije is 67, so no mouth movement
        // carries over from the interrupted talk.
        Domacin.Pauza(true);
        Domacin.Pauza(false);
        Assert.False(slusanje.activeSelf);

        Reci(Glas(1f), "Pas");
        float usta = animator.GetFloat("OtvorenaUsta");
        for (int i = 0; i < 30; i++)
        {
            Korak();
            usta = Math.Max(usta, animator.GetFloat("OtvorenaUsta"));
        }
        Assert.Equal(67, animator.GetInteger("BrojAnimacije"));
        Assert.Equal(0f, usta);
    }

    [Fact]
    public void PasUKupatiluPricaKrozIntSwitch()
    {
        UcitajNivo(Scene.PranjeZuba);
        Animator animator = Nadji("PasPranjeZuba").GetComponent<Animator>();
        Reci(Glas(0.5f), "PasPranjeZuba");
        // This dog shows 67, then 66 and then 0 on IntSwitch, while BrojAnimacije stays 0.
        Assert.Equal(67, animator.GetInteger("IntSwitch"));
        Cekaj(1.5f);
        Assert.Equal(66, animator.GetInteger("IntSwitch"));
        Cekaj(1f);
        Assert.Equal(0, animator.GetInteger("IntSwitch"));
        Assert.Equal(0, animator.GetInteger("BrojAnimacije"));
    }
}
