using UnityEngine;

/// <summary>
/// The mini-games screen's part of the download check.
/// </summary>
public class MiniGamesEkran : MonoBehaviour
{
    /// <summary>
    /// The Android side's answer to ProveriDownload: opens the mini game at that level through the
    /// loader; coming back, the main scene opens this screen again.
    /// </summary>
    public void ProverioDonwload(string nivo)
    {
        KontrolaProtokaKrozEkrane.izMiniIgrica = true;
        MedjuScenaLoader.sceneForLoadMedjuscena = int.Parse(nivo);
        Application.LoadLevel(12);
    }
}
