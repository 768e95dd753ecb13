using UnityEngine;

/// <summary>
/// On the brush: keeps its rest position beside the glass, where the brushing puts it back.
/// </summary>
public class zalepiLevoCasa : MonoBehaviour
{
    public static Vector3 pocPozCetkice;

    void Awake()
    {
        pocPozCetkice = transform.position;
    }
}
