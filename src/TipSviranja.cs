/// <summary>
/// The music room's modes: free play or the memory game.
/// </summary>
public enum TipSviranja
{
    Freeform,
    Memory
}
