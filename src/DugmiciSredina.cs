using UnityEngine;

/// <summary>
/// The middle buttons of the HUD: the living room's set or the gym's.
/// </summary>
public class DugmiciSredina : MonoBehaviour
{
    public GameObject[] dugmiciDnevna;
    public GameObject[] dugmiciTeretana;

    public void PodesiDugmice()
    {
        PrikaziDugmice(true);
    }

    public void PodesiDugmiceTeretana()
    {
        PrikaziDugmice(false);
    }

    void PrikaziDugmice(bool dnevna)
    {
        for (int i = 0; i < dugmiciDnevna.Length; i++)
        {
            dugmiciDnevna[i].SetActive(dnevna);
        }
        for (int i = 0; i < dugmiciTeretana.Length; i++)
        {
            dugmiciTeretana[i].SetActive(!dnevna);
        }
    }
}
