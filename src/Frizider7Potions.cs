using UnityEngine;

/// <summary>
/// The fridge's potions screen; shopIzFrizidera tells the coin shop to return to the fridge.
/// </summary>
public class Frizider7Potions : MonoBehaviour
{
    public static bool shopIzFrizidera = false;
}
