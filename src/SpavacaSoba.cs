using UnityEngine;

/// <summary>
/// The bedroom: whether the dog sleeps, and its potions label.
/// </summary>
public class SpavacaSoba : MonoBehaviour
{
    public static bool spavaAvatar = false;

    public TextMesh brojNapitaka;

    /// <summary>
    /// Shows the potion count after a potion video added one.
    /// </summary>
    public void PodesiPosleVidea()
    {
        int[] kolicine = PlayerPrefsX.GetIntArray("kolicinaNamirnicaPotions", 0, 4);
        brojNapitaka.text = kolicine[0].ToString();
    }
}
