using UnityEngine;

/// <summary>
/// Counts what the achievements count, kept in PlayerPrefs.
/// </summary>
public class AchCounter : MonoBehaviour
{
    public void OpraoZube()
    {
        PlayerPrefs.SetInt("BrojOpranihZuba", PlayerPrefs.GetInt("BrojOpranihZuba", 0) + 1);
    }
}
