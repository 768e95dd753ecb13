using UnityEngine;

/// <summary>
/// The save screen: overwrites the saved game with the current state.
/// </summary>
public class SaveGameEkran : MonoBehaviour
{
    public void OverWrajtuj()
    {
        SaveGame.control.Save();
    }
}
