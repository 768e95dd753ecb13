using UnityEngine;

/// <summary>
/// The two levels of the main scene: for the small pet and for the big one.
/// </summary>
public class PozicijePandePoSobama : MonoBehaviour
{
    public static int indeksGlavneSceneMali = 1;
    public static int indeksGlavneSceneVeliki = 18;
}
