/// <summary>
/// The coloring scene's name for the sound bank; it plays sounds exactly as KontrolaZvuka does.
/// </summary>
public class SoundControl : KontrolaZvuka
{
}
