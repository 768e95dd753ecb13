/*
 * Drives the toothbrushing dog's Animator through the integer IntSwitch and two mouth-offset
 * floats. Reaction methods hide the listening object, stop the PustiExtendedAnim loop, set a state
 * number and often schedule a KontrolaZvuka sound after a delay. PustiIdle sets state 0 and
 * restarts that loop, which plays periodic extra reactions until a reaction method stops it.
 * UkljuciSlusanje shows the listening object only when the share screen is hidden and no short
 * block from ZaustaviCekanje is in effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KontrolaAnimacijaPranjeZuba : MonoBehaviour
{
    public Animator animatorPasPranjeZuba;

    public GameObject ObjekatZaSlusanje;
    public GameObject parentRukeZaTut;
    public GameObject ShareEkran;
    public KontrolaPranjaZuba kontrolaPranjaZuba;

    /// <summary>
    /// Counts finished loop cycles; a value divisible by 3 picks the wink, so cycles 0, 3 and 6
    /// wink and the others play the alternative.
    /// </summary>
    private int brojacZaOdabirRandomExtendedAnimacije = 0;
    public KontrolaZvuka kojiZvuk;

    private void Start()
    {
        ObjekatZaSlusanje.SetActive(false);
    }

    private void Update()
    {
    }

    public void PokrenutAnimSlusanje()
    {
        // StopCoroutine with a string stops only coroutines started under that string name, which
        // is how PustiRandomExtendedAnimaciju starts the loop.
        StopCoroutine("PustiExtendedAnim");
        parentRukeZaTut.SetActive(false);
    }

    public void UkljuciSlusanje(string nesto)
    {
        // The listening object stays hidden while the share screen is shown anywhere in the
        // hierarchy, and for 0.2 s after ZaustaviCekanje.
        if (!ShareEkran.activeInHierarchy && !blokirajSlusanje)
        {
            ObjekatZaSlusanje.SetActive(true);
        }
    }

    public void UgasiSlusanje(string nesto)
    {
        ObjekatZaSlusanje.SetActive(false);

    }
    public void PustiIdle()
    {
        parentRukeZaTut.SetActive(true);
        UgasiSlusanje("fff");
        animatorPasPranjeZuba.SetInteger("IntSwitch", 0);
        PustiRandomExtendedAnimaciju();
    }
    public void PoceoPranjeZuba()
    {
        UgasiSlusanje("fff");
        StopCoroutine("PustiExtendedAnim");
        animatorPasPranjeZuba.SetInteger("IntSwitch", 1);
    }

    public void OpraoZube()
    {
        ObjekatZaSlusanje.SetActive(false);
        StopCoroutine("PustiExtendedAnim");
        animatorPasPranjeZuba.SetInteger("IntSwitch", 2);
    }
    public void BrknuoUDesnoOko()
    {
        UgasiSlusanje("fff");
        StopCoroutine("PustiExtendedAnim");
        animatorPasPranjeZuba.SetInteger("IntSwitch", 3);
        // Even a 0.001 s wait moves the sound to a later frame, after the Animator parameter has
        // been set.
        StartCoroutine(PustiZvukSaKasnjenjem(4, 0.001f));
    }
    public void BrknuoULevoOko()
    {
        ObjekatZaSlusanje.SetActive(false);
        StopCoroutine("PustiExtendedAnim");
        animatorPasPranjeZuba.SetInteger("IntSwitch", 4);
        StartCoroutine(PustiZvukSaKasnjenjem(4, 0.001f));
    }

    public void UdaracUGlavu()
    {
        UgasiSlusanje("fff");
        StopCoroutine("PustiExtendedAnim");
        animatorPasPranjeZuba.SetInteger("IntSwitch", 5);
        StartCoroutine(PustiZvukSaKasnjenjem(58, 0.001f));
    }

    public void PipanjeUsta()
    {
        ObjekatZaSlusanje.SetActive(false);
        StopCoroutine("PustiExtendedAnim");
        animatorPasPranjeZuba.SetInteger("IntSwitch", 6);
        StartCoroutine(PustiZvukSaKasnjenjem(94, 0.001f));
    }

    public void PokazeDaSuMuPrljaviZubi()
    {
        UgasiSlusanje("fff");
        StopCoroutine("PustiExtendedAnim");
        animatorPasPranjeZuba.SetInteger("IntSwitch", 7);
        StartCoroutine(PustiZvukSaKasnjenjem(2, 0.6f));
    }

    public void PodesiPomeranjeUstaVodoravno(float pomeraj)
    {
        UgasiSlusanje("fff");
        StopCoroutine("PustiExtendedAnim");
        animatorPasPranjeZuba.SetFloat("PomeranjeUstaVodoravno", pomeraj);
    }
    public void PodesiPomeranjeUstaUspravno(float pomeraj)
    {
        UgasiSlusanje("fff");
        StopCoroutine("PustiExtendedAnim");
        animatorPasPranjeZuba.SetFloat("PomeranjeUstaUspravno", pomeraj);
    }
    public void Namigne()
    {
        UgasiSlusanje("fff");
        StopCoroutine("PustiExtendedAnim");
        animatorPasPranjeZuba.SetInteger("IntSwitch", 8);
        StartCoroutine(PustiZvukSaKasnjenjem(5, 0.001f));
    }
    public void PustiRandomExtendedAnimaciju()
    {
        // Stopping first keeps at most one loop running when this is called again before the 9 s
        // wait ends.
        StopCoroutine("PustiExtendedAnim");
        StartCoroutine("PustiExtendedAnim");
    }
    public IEnumerator PustiExtendedAnim()
    {
        // One cycle takes about 9.1 s: 9 s of waiting, a reset to state 0, then 0.1 s before the
        // extra reaction is chosen.
        yield return new WaitForSeconds(9);
        animatorPasPranjeZuba.SetInteger("IntSwitch", 0);
        yield return new WaitForSeconds(0.1f);
        // While brushing is unfinished, the non-wink cycles show dirty teeth; once it is finished,
        // kontrolaPranjaZuba shows clean teeth instead.
        if (!kontrolaPranjaZuba.DaLiJeZavrsioPranjeZuba())
        {
            if (brojacZaOdabirRandomExtendedAnimacije % 3 == 0)
            {
                Namigne();
            }
            else
            {
                PokazeDaSuMuPrljaviZubi();
            }
        }
        else
        {
            if (brojacZaOdabirRandomExtendedAnimacije % 3 == 0)
            {
                Namigne();
            }
            else
            {
                kontrolaPranjaZuba.PrikaziDaSuCistiZubiIPustiZvuk();

            }
        }
        brojacZaOdabirRandomExtendedAnimacije++;
        // Namigne and PokazeDaSuMuPrljaviZubi stop this name, but no yield follows, so this line
        // still runs and begins a fresh cycle.
        PustiRandomExtendedAnimaciju();
    }
    IEnumerator PustiZvukSaKasnjenjem(int zvuk, float time)
    {
        yield return new WaitForSeconds(time);
        kojiZvuk.PustiZvuk(zvuk);
    }



    bool blokirajSlusanje;
    public void ZaustaviCekanje(int arg)
    {
        // While true, UkljuciSlusanje does nothing; each call starts its own 0.2 s unblock, so the
        // earliest pending one clears the flag.
        blokirajSlusanje = true;
        StartCoroutine("OdblokirajSlusanje");
    }
    IEnumerator OdblokirajSlusanje()
    {
        yield return new WaitForSeconds(0.2f);
        blokirajSlusanje = false;
    }
}
