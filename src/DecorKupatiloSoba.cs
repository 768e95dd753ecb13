/// <summary>
/// The bathroom decor catalogue: the player level that unlocks each item, the colourable items, and
/// how often each wall and tile pattern repeats across its surface.
/// </summary>
public static class DecorKupatiloSoba
{
    public static int[] ZidoviLeveli = { 1, 2, 4 };
    public static int[] PlociceLeveli = { 1, 3, 5 };
    public static int[] TepisiLeveli = { 1, 2 };
    public static int[] ZavesaLeveli = { 1, 4 };
    public static int[] OgledalaLeveli = { 1, 5 };
    public static int[] WcSoljeLeveli = { 1, 6 };
    public static int[] KabineLeveli = { 1, 7 };

    public static int[] nizZaBojenjePaternaZida = { 0, 1, 2 };
    public static int[] nizZaBojenjePlocica = { 0, 1, 2 };
    public static int[] nizZaBojenjeWcTepisi = { 0, 1 };
    public static int[] nizZaBojenjeWcVrata = { 0 };
    public static int[] nizZaBojenjeUmivaonika = { 0, 1 };
    public static int[] nizZaBojenjeWcSolja = { 0, 1 };

    public static float[] TilingXZid = { 4f, 6f, 8f };
    public static float[] TilingXPlociceZid = { 8f, 10f, 12f };
    public static float[] TilingYPlociceZid = { 4f, 5f, 6f };
}
