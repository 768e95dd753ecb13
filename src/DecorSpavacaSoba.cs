/// <summary>
/// The bedroom decor catalogue: the player level that unlocks each item, and the colourable wall
/// patterns, bed linen and wardrobes.
/// </summary>
public static class DecorSpavacaSoba
{
    public static int[] ZidoviLeveli = { 1, 2, 4 };
    public static int[] PosteljineLeveli = { 1, 3 };
    public static int[] LampeLeveli = { 1, 5 };
    public static int[] KrevetiLeveli = { 1, 4 };
    public static int[] OrmariLeveli = { 1, 6 };
    public static int[] SSPLeveli = { 1, 7 };

    public static int[] nizZaBojenjePaternaZida = { 0, 1, 2 };
    public static int[] nizZaBojenjePosteljina = { 0, 1 };
    public static int[] nizZaBojenjeOrmara = { 0, 1 };
}
