/*
 * Drives the tutorial dog's Animator: each public method sets the "IntSwitch" integer or one of
 * the two mouth-movement floats, and the dirty-teeth method (state 7) also plays sound 2 from
 * kojiZvuk after a delay.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The tutorial dog: the same "IntSwitch" states, mouth parameters and sounds as
/// KontrolaAnimacijaPranjeZuba, without its extended-animation loop.
/// </summary>
public class KontrolaAnimacijaPranjeZubaTut : MonoBehaviour
{
    public Animator animatorPasPranjeZuba;
    public KontrolaZvuka kojiZvuk;

    public void PustiIdle()
    {
        animatorPasPranjeZuba.SetInteger("IntSwitch", 0);
    }

    public void PoceoPranjeZuba()
    {
        animatorPasPranjeZuba.SetInteger("IntSwitch", 1);
    }

    public void OpraoZube()
    {
        animatorPasPranjeZuba.SetInteger("IntSwitch", 2);
    }

    public void PokazeDaSuMuPrljaviZubi()
    {
        animatorPasPranjeZuba.SetInteger("IntSwitch", 7);
        // The sound comes 0.6 s after the state change, run as a coroutine so the call returns at
        // once; if this object is deactivated first, the coroutine stops and the sound never
        // plays.
        StartCoroutine(PustiZvukSaKasnjenjem(2, 0.6f));
    }

    public void PodesiPomeranjeUstaVodoravno(float pomeraj)
    {
        animatorPasPranjeZuba.SetFloat("PomeranjeUstaVodoravno", pomeraj);
    }

    public void PodesiPomeranjeUstaUspravno(float pomeraj)
    {
        animatorPasPranjeZuba.SetFloat("PomeranjeUstaUspravno", pomeraj);
    }

    IEnumerator PustiZvukSaKasnjenjem(int zvuk, float time)
    {
        yield return new WaitForSeconds(time);
        kojiZvuk.PustiZvuk(zvuk);
    }
}
