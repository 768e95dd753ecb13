/*
 * Checks that the Arabic text scripts turn logical Arabic into joined letters in display order,
 * both in the ArapskiTekst scene and on objects built at run time with Fix3dTextCS and
 * FixGUITextCS.
 */
using UnityEngine;
using Xunit;

public class ArapskiTekstTest : IgraTest
{
    // "مرحبا بالعالم" joined and in display order: the digits first, then the words right to left.
    const string Reci = " \uFEE2\uFEDF\uFE8E\uFECC\uFEDF\uFE8E\uFE91 \uFE8E\uFE92\uFEA3\uFEAE\uFEE3";

    [Fact]
    public void PrimerPrikazujeSpojenaSlovaSleva()
    {
        UcitajNivo(Scene.ArapskiTekst);

        // The 3D text and the GUI text expect different digit characters in front of the same
        // Reci.
        Assert.Equal("\u0662\u0660\u0662\u0664" + Reci, Nadji("Arapski3D").GetComponent<TextMesh>().text);
        Assert.Equal("2024" + Reci, Nadji("ArapskiGUI").GetComponent<GUIText>().text);
        Assert.Equal("This sentence (wrong display):\nمرحبا بالعالم 2024\n\nWill appear correctly as:\n2024" + Reci,
            Nadji("ArapskiPrimer").GetComponent<GUIText>().text);
    }

    [Fact]
    public void TaskilSeCuvaIliIzbacujePoZahtevu()
    {
        TextMesh tekst3d = null;
        GUIText tekstGui = null;
        Domacin.Izgradi(() =>
        {
            tekst3d = new GameObject("Tekst3D").AddComponent<TextMesh>();
            tekst3d.gameObject.AddComponent<Fix3dTextCS>().text = "سَلام";
            tekstGui = new GameObject("TekstGUI").AddComponent<GUIText>();
            FixGUITextCS gui = tekstGui.gameObject.AddComponent<FixGUITextCS>();
            gui.text = "سَلام";
            gui.tashkeel = false;
        });
        // One frame is stepped before reading, so the scripts have written their output into
        // TextMesh and GUIText.
        Korak();

        // With tashkeel left at its default, the 3D text keeps the trailing mark; with tashkeel
        // set to false on the GUI copy, the mark is dropped and the text is one character shorter.
        Assert.Equal("\uFEE1\uFEFC\uFEB3\u064E", tekst3d.text);
        Assert.Equal("\uFEE1\uFEFC\uFEB3", tekstGui.text);
    }
}
