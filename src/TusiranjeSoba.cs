using UnityEngine;

/// <summary>
/// The shower room: the soap foam on the dog lies in drzacPene.
/// </summary>
public class TusiranjeSoba : MonoBehaviour
{
    public Transform drzacPene;

    /// <summary>
    /// The dog is soaped while any foam piece lies on it.
    /// </summary>
    public bool VratiDaLiJensapunjan()
    {
        return drzacPene.childCount > 0;
    }
}
