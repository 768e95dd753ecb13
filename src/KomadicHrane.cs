using UnityEngine;

/// <summary>
/// A food bit of the brushing tutorial: it goes away when a foam piece touches it.
/// </summary>
public class KomadicHrane : MonoBehaviour
{
    public Transform drzacPene;

    void OnTriggerEnter(Collider col)
    {
        if (col.transform.parent == drzacPene)
        {
            gameObject.SetActive(false);
        }
    }
}
