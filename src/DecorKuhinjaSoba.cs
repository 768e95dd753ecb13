/// <summary>
/// The kitchen decor catalogue: the player level that unlocks each item, and the colourable wall
/// patterns and fridges.
/// </summary>
public static class DecorKuhinjaSoba
{
    public static int[] ZidoviLeveli = { 1, 2, 4 };
    public static int[] StoloviLeveli = { 1, 3 };
    public static int[] FrizideriLeveli = { 1, 5 };
    public static int[] ProzoriLeveli = { 1, 4 };
    public static int[] KomodeLeveli = { 1, 6 };

    public static int[] nizZaBojenjePaternaZida = { 0, 1, 2 };
    public static int[] nizZaBojenjeFrizidera = { 0, 1 };
}
