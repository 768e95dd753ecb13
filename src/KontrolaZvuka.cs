using UnityEngine;

/// <summary>
/// Sound bank: every sound is an AudioSource in zvuci, played by its index.
/// </summary>
public class KontrolaZvuka : MonoBehaviour
{
    public AudioSource[] zvuci;

    public void PustiZvuk(int zvuk)
    {
        zvuci[zvuk].loop = false;
        zvuci[zvuk].Play();
    }

    public void PustiLoop(int zvuk)
    {
        zvuci[zvuk].loop = true;
        zvuci[zvuk].Play();
    }

    public void ZaustaviSveZvuke()
    {
        for (int i = 0; i < zvuci.Length; i++)
        {
            zvuci[i].Stop();
        }
    }
}
