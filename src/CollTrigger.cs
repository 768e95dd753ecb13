/*
 * Counts a trigger entry by sending PovecajBroj to Kontrola and hiding Dete, then ignores further
 * entries for 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class CollTrigger : MonoBehaviour
{
    public GameObject Dete;
    /// <summary>
    /// Gate that drops repeat entries until Cekaj sets it back.
    /// </summary>
    bool moze = true;

    void OnTriggerEnter(Collider col)
    {
        if (moze)
        {
            moze = false;
            Debug.Log("PROSAO JE: " + col.name);

            GameObject.Find("Kontrola").SendMessage("PovecajBroj");

            StartCoroutine(Cekaj());
            Dete.SetActive(false);
        }


    }

    IEnumerator Cekaj()
    {
        yield return new WaitForSeconds(1.5f);
        moze = true;
    }
}
