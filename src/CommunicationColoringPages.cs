using UnityEngine;

/// <summary>
/// The coloring scene's receiver of Komunikacija's messages, and the flag that sends the main scene
/// into the living-room decor.
/// </summary>
public class CommunicationColoringPages : MonoBehaviour
{
    public static bool RoomDecorIzBojanke = false;

    public ScreensControl screensControl;

    /// <summary>
    /// A watched video or a successful invite pays the video reward here.
    /// </summary>
    public void VideoWatchReaward(string arg)
    {
        CoinsKontroler.IzmeniStanjeCoina(Komunikacija.dobitakVideo);
        screensControl.OsveziBrojCoina();
    }
}
