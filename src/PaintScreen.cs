using UnityEngine;

/// <summary>
/// The coloring scene's way out of the room-decor prompt: into the living-room decor of the main
/// scene, or back to the share screen.
/// </summary>
public class PaintScreen : MonoBehaviour
{
    public ScreensControl screensControl;
    public int shareScreen = 2;

    public void OpenRoomDecor()
    {
        // The main scene's Start opens the living-room decor when it finds this flag.
        CommunicationColoringPages.RoomDecorIzBojanke = true;
        Application.LoadLevel(PozicijePandePoSobama.indeksGlavneSceneMali);
    }

    public void ReturnToShareScreen()
    {
        screensControl.EnableScreen(shareScreen);
    }
}
