using UnityEngine;

/// <summary>
/// The tutorials' side of the energies: brushed teeth are saved as clean, the value the real
/// brushing reads.
/// </summary>
public class KontrolaEnergijaTut : MonoBehaviour
{
    public void OpraniZubi()
    {
        // 25 is the clean value KontrolaPranjaZuba writes after a brushing.
        PlayerPrefs.SetInt("trenutnaVrednostCistoceZuba", 25);
    }
}
