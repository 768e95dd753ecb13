using UnityEngine;

/// <summary>
/// Scene objects that a restored save turns off before the preferences change.
/// </summary>
public class GameObjectsForDeactivating : MonoBehaviour
{
    public static GameObject gameObjectsForDeactivatingInstance;

    public GameObject[] objekti;

    void Awake()
    {
        gameObjectsForDeactivatingInstance = gameObject;
    }

    public void DeactivateObjects()
    {
        for (int i = 0; i < objekti.Length; i++)
        {
            objekti[i].SetActive(false);
        }
    }
}
