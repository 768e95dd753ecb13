/// <summary>
/// The living-room decor catalogue: the player level that unlocks each item, and the colourable
/// game consoles.
/// </summary>
public static class DecorDnevnaSoba
{
    public static int[] DnevnaZidoviLeveli = { 1, 2, 4 };
    public static int[] PodoviLeveli = { 1, 3, 5 };
    public static int[] TepisiLeveli = { 1, 2, 6 };
    public static int[] KonzoleGamesLeveli = { 1, 4 };
    public static int[] PlatnaLeveli = { 1, 5 };

    public static int[] nizZaBojenjeGameKonzola = { 0, 1 };
}
