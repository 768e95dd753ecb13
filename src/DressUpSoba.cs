/// <summary>
/// The dress-up catalogue: the player level that unlocks each hat, eyes, glasses, suit, skin, outfit
/// and beard, and the colourable ones. The full game unlocks items up to outfit 18, hat 17, beard 14,
/// glasses 13 and suit 15.
/// </summary>
public static class DressUpSoba
{
    public static int[] KapeLeveli = { 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9 };
    public static int[] OciLeveli = { 1, 2, 3 };
    public static int[] NaocareLeveli = { 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7 };
    public static int[] OdelaLeveli = { 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8 };
    public static int[] SkinLeveli = { 1, 3, 5 };
    public static int[] OutfitiLeveli = { 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9, 10 };
    public static int[] BradeBrkoviLeveli = { 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8 };

    public static int[] nizZaBojenjeKapa = { 0, 1, 2 };
    public static int[] nizZaBojenjeSkinaModela = { 0, 1 };
    public static int[] nizZaBojenjeOutfita = { 0, 1, 2 };
}
