/*
 * Three separate checks of small interface pieces: the restore-purchase button in settings, the
 * rotation of ChooseSelfieCharacter over its characters, and ElementsToUnlockInterface showing one
 * icon by index. The last two build their objects inside Domacin.Izgradi instead of loading a
 * scene, with child objects made by Scene.Objekat and assigned by hand.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class OstaloTest : IgraTest
{
    [Fact]
    public void DugmeZaVracanjeKupovineNestajeKadaJeIgraKupljena()
    {
        UcitajNivo(Scene.Glavna);
        KontrolaProtokaKrozEkrane protok = Nadji<KontrolaProtokaKrozEkrane>();
        protok.UpaliSettings();
        Assert.True(Nadji("RestoreDugme").activeInHierarchy);

        // The key the full-game purchase writes.
        PlayerPrefs.SetString("KupioIgru", "sss");
        // Settings is left and opened again so the button is checked once more with the key saved.
        protok.UpaliSobuDnevnu();
        protok.UpaliSettings();
        Assert.False(Nadji("RestoreDugme").activeSelf);
    }

    [Fact]
    public void SviLikoviZaSelfiSePrikazuPrePonavljanja()
    {
        ChooseSelfieCharacter izbor = null;
        // The component gets four characters, each a child of its own object.
        Domacin.Izgradi(() =>
        {
            izbor = new GameObject("Selfi").AddComponent<ChooseSelfieCharacter>();
            izbor.SelfieCharacters = new GameObject[4];
            for (int i = 0; i < 4; i++) izbor.SelfieCharacters[i] = Scene.Objekat("Lik" + i, izbor.transform);
        });

        // Each enable shows one character; four enables show all four, then the round starts again.
        List<int> prikazani = new List<int>();
        // Eight passes: the first reads the state after the initial enable, and each later pass
        // turns the object off and on to cause one more enable.
        for (int n = 0; n < 8; n++)
        {
            if (n > 0)
            {
                izbor.gameObject.SetActive(false);
                izbor.gameObject.SetActive(true);
            }
            Assert.Single(izbor.SelfieCharacters, lik => lik.activeSelf);
            prikazani.Add(System.Array.FindIndex(izbor.SelfieCharacters, lik => lik.activeSelf));
        }
        // Sorting each half of the record accepts any order, but only if the first four and the
        // last four enables each showed 0 to 3 once, with no repeat.
        Assert.Equal(new[] { 0, 1, 2, 3 }, prikazani.Take(4).OrderBy(i => i));
        Assert.Equal(new[] { 0, 1, 2, 3 }, prikazani.Skip(4).OrderBy(i => i));
    }

    [Fact]
    public void OtkljucaniElementPokazujeJednuIkonicuIIme()
    {
        ElementsToUnlockInterface element = null;
        Domacin.Izgradi(() =>
        {
            element = new GameObject("Otkljucano").AddComponent<ElementsToUnlockInterface>();
            element.icons = new GameObject[3];
            for (int i = 0; i < 3; i++) element.icons[i] = Scene.Objekat("Ikonica" + i, element.transform);
            element.textt = new GameObject("Ime").AddComponent<TextMesh>();
        });

        // SetElement turns on only the icon at that index and sets the name; the call with 2 hides
        // icon 1 again.
        element.SetElement(1, "Kapa");
        Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(element.icons, i => i.activeSelf));
        Assert.Equal("Kapa", element.textt.text);
        element.SetElement(2, "Naocare");
        Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(element.icons, i => i.activeSelf));
    }
}
