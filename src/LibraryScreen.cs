/// <summary>
/// The coloring library's catalogue: the indexes of the pages, palettes, patterns and stickers that
/// are unlocked one by one.
/// </summary>
public static class LibraryScreen
{
    public static int[] nizIndeksaBojankiKojeSeOtkljucavaju = { 3, 4, 5, 6 };
    public static int[] nizIndeksaPaleteKojeSeOtkljucavaju = { 1, 2 };
    public static int[] nizIndeksaPaterniKojiSeOtkljucavaju = { 2, 3 };
    public static int[] nizIndeksaStickeriKojiSeOtkljucavaju = { 4, 5 };
}
