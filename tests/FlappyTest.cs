/*
 * Plays the Flappy scene by placing the bird one frame at a time and checks the pass counter in
 * BrojProlaza, the end-of-game screen, the stored high score and the scores reported to Domacin.
 */
using UnityEngine;
using Xunit;

public class FlappyTest : IgraTest
{
    // Nothing flies the bird in this program: it is put where it flies, one frame at a time.
    static void Leti(float x)
    {
        Nadji("Ptica").transform.position = new Vector3(x, 0f, 0f);
        Korak();
    }

    static string Broj() { return Nadji("BrojProlaza").GetComponent<TextMesh>().text; }

    [Fact]
    public void ProlaziSeBrojeAPreprekaZavrsavaIgru()
    {
        PokreniIgru();
        UcitajNivo(Scene.Flappy);
        // Going from x 100 to 99 and back with 1.5 s between them counts a second pass, while the
        // last test, with 1.4 s between them, counts only one.
        Leti(100f);
        Leti(99f);
        Cekaj(1.5f);
        Leti(100f);
        Assert.Equal("2", Broj());

        // At x 101.5 the bird hits the obstacle, which ends the run, saves the score of 2 and
        // reports it once.
        Leti(101.5f);
        Assert.True(Nadji("KrajIgre").activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("HighScoreFlappy"));
        Assert.Equal(new[] { "leaderboard_flappy: 2" }, Domacin.PrijavljeniSkorovi);

        // A second hit of the same run does not end it again.
        Leti(99f);
        Leti(101.5f);
        Assert.Single(Domacin.PrijavljeniSkorovi);
    }

    [Fact]
    public void PticaLetiKrozProlazUPrepreku()
    {
        UcitajNivo(Scene.Flappy);
        // The move command places the bird at a screen point: at 456 it goes through the gap and
        // at 552 it hits the obstacle.
        Komanda("move Ptica 456 640");
        Assert.Equal("1", Broj());
        Assert.Equal(0f, Nadji("Ptica").transform.position.z);
        Komanda("move Ptica 552 640");
        Assert.True(Nadji("KrajIgre").activeSelf);
    }

    [Fact]
    public void ProlazSeBrojiJednomZaSekundIPoINizakSkorCuvaRekord()
    {
        // A stored record of 5 is kept when the run ends at a score of 1.
        PlayerPrefs.SetInt("HighScoreFlappy", 5);
        UcitajNivo(Scene.Flappy);
        Leti(100f);
        Leti(99f);
        Cekaj(1.4f);
        Leti(100f);
        Assert.Equal("1", Broj());

        Leti(101.5f);
        Assert.True(Nadji("KrajIgre").activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("HighScoreFlappy"));
    }
}
