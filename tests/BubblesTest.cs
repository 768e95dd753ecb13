/*
 * Checks the thought bubbles of the main scene: where the kitchen bubble sits for each panda size
 * and room, which screen each bubble opens when tapped, and which sister-app promo bubble
 * KontrolaBubbles shows. Rooms are switched through KontrolaProtokaKrozEkrane, and a bubble is
 * shown by its index before each check.
 */
using UnityEngine;
using Xunit;

public class BubblesTest : IgraTest
{
    [Fact]
    public void PolozajZavisiOdVelicineISobe()
    {
        UcitajNivo(Scene.Glavna);
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();
        Transform bubble = Nadji("IcoKuhinjaBubble").transform;
        // size, room (0 living room, 1 kitchen, 2 bathroom, 3 bedroom), x, y
        float[,] slucajevi = {
            { 1, 0, 100.5f, 2f }, { 1, 3, 99.1f, 1.8f }, { 2, 1, 100.5f, 2.8f }, { 3, 0, 100.5f, 2.8f },
            { 3, 3, 98.82f, 2f }, { 4, 2, 100.5f, 1.7f }, { 5, 3, 97.82f, 3.5f }, { 6, 1, 100.5f, 3.5f }
        };
        // Indexes 0 to 3 of this array match the room column of the table.
        System.Action[] sobe = { protok.UpaliSobuDnevnu, protok.UpaliSobuKuhinju, protok.UpaliSobuKupatilo, protok.UpaliSobuSpavacu };
        for (int i = 0; i < slucajevi.GetLength(0); i++)
        {
            // In the rows for rooms 0, 1 and 2, x is always 100.5 and only y changes with size,
            // while in the bedroom x moves left as size grows: 99.1 at size 1, 98.82 at 3 and
            // 97.82 at 5.
            PlayerPrefs.SetInt("VelicinaPande", (int)slucajevi[i, 0]);
            sobe[(int)slucajevi[i, 1]]();
            protok.UpaliBubble(0);
            // Positions are compared to three decimal places.
            Assert.Equal(slucajevi[i, 2], bubble.position.x, 3);
            Assert.Equal(slucajevi[i, 3], bubble.position.y, 3);
        }
    }

    [Fact]
    public void DodirBubblaOtvaraNjegovEkran()
    {
        UcitajNivo(Scene.Glavna);
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();
        // The brushing loader stays shown here; its loading has a test of its own.
        protok.loaderZaPranjeZuba.GetComponent<MedjuScenaLoader>().enabled = false;
        // Row i pairs the bubble shown by UpaliBubble(i) with the screen its tap must show.
        string[,] bubbles = {
            { "IcoKuhinjaBubble", "1KuhinjaHUD" }, { "IcoKupatiloBubble", "LoaderZaPranjeZuba" },
            { "IcoBolestanBuuble", "9Frizider" }, { "IcoVezbanjeBuuble", "14TeretanaHUD" }, { "IcoSmorenBubble", "4MiniGamesEkran" }
        };
        for (int i = 0; i < bubbles.GetLength(0); i++)
        {
            // Going back to the living room each pass keeps the screen opened by the last tap from
            // answering the next check.
            protok.UpaliSobuDnevnu();
            protok.UpaliBubble(i);
            Komanda("tap " + bubbles[i, 0]);
            Assert.True(Prikazano(bubbles[i, 1]), bubbles[i, 0]);
        }

        // The promo bubbles open their app's store page and go away.
        KontrolaBubbles kontrola = Nadji<KontrolaBubbles>();
        string[] aplikacije = { Komunikacija.emmaAppName, Komunikacija.mashaAppName, Komunikacija.oscarAppName, Komunikacija.dogAppName };
        for (int i = 0; i < aplikacije.Length; i++)
        {
            protok.UpaliSobuDnevnu();
            kontrola.UpaliBubbleNovi(i);
            Komanda("tap " + kontrola.bubblesNovi[i].name);
            // The last link Domacin opened must end with id= and that app's name, and the tapped
            // bubble must hide.
            Assert.EndsWith("id=" + aplikacije[i], Domacin.OtvoreniLinkovi[Domacin.OtvoreniLinkovi.Count - 1]);
            Assert.False(kontrola.bubblesNovi[i].activeSelf);
        }
    }

    [Fact]
    public void PromoBubbleNudiPrvuNeinstaliranuIgru()
    {
        UdjiUGlavnu();
        KontrolaBubbles kontrola = Nadji<KontrolaBubbles>();

        // With a native ad ready, the second call of every four shows a sister app instead.
        Komunikacija.imaNativeAdDreaming = true;
        kontrola.PrikaziNoveBezOstalihSpavanje();
        Assert.True(Prikazano("NativeAdBubble"));
        kontrola.PrikaziNoveBezOstalihSpavanje();
        Assert.True(Prikazano("EmmaDugme"));
        Assert.False(Prikazano("NativeAdBubble"));
        kontrola.PrikaziNoveBezOstalihSpavanje();
        Assert.True(Prikazano("NativeAdBubble"));
        // Blocked ads show no native ad.
        PlayerPrefs.SetString("BlokirajReklame", "sad");
        kontrola.PrikaziNoveBezOstalihSpavanje();
        Assert.True(Prikazano("EmmaDugme"));
        Komunikacija.imaNativeAdDreaming = false;

        string[] redom = { Komunikacija.emmaAppName, Komunikacija.mashaAppName, Komunikacija.oscarAppName, Komunikacija.dogAppName };
        for (int i = 0; i < redom.Length; i++)
        {
            // Each pass marks one more app as installed, in order, so the first app still missing
            // is at i + 1 and only that bubble may be shown; with all four installed (i = 3), no
            // bubble is shown.
            Domacin.InstaliraniPaketi.Add(redom[i]);
            kontrola.UgasiSveBubbles();
            kontrola.PrikaziNoveBezOstalihSpavanje();
            for (int j = 0; j < 4; j++) Assert.Equal(j == i + 1, kontrola.bubblesNovi[j].activeSelf);
        }
    }
}
