using UnityEngine;

/// <summary>
/// On the music room's parent: pays the coins the playing earns.
/// </summary>
public class NovciciSviranje : MonoBehaviour
{
    public void DodajNovcice()
    {
        CoinsKontroler.IzmeniStanjeCoina(10);
    }
}
