using UnityEngine;

/// <summary>
/// The dog's need flags; the animation scripts pick their idle by them.
/// </summary>
public class KontrolaEnergija : MonoBehaviour
{
    public static bool gladanJe;
    public static bool bolestanJe;
    public static bool umoranJe;
    public static bool smorenJe;
}
