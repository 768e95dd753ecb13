/*
 * Drives the shower-scene dog's Animator: the integer BrojAnimacije selects the body animation,
 * BrojAnimacijeLayerUsi a separate ear layer, and two floats aim the head. The idle number depends
 * on the static KontrolaEnergija flags. Reaction methods go through PustiOdgovarajuciAnim, which
 * drops back to that idle number for a few frames before setting the requested one. Many reactions
 * also schedule a KontrolaZvuka sound after a delay. UkljuciSlusanje shows the listening object
 * unless the share screen is active, the dog is soaped, or ZaustaviCekanje has set a short block.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KontrolaAnimacijaTusiranje : MonoBehaviour
{
    public Animator animatorPasTusiranje;
    public KontrolaZvuka kojiZvuk;
    public TusiranjeSoba tusiranjeSoba;
    public GameObject ObjekatZaSlusanje;
    public GameObject parentRukeZaTut;
    public GameObject ShareEkran;
    void Start()
    {
    }

    void Update()
    {
    }

    public void PokrenutAnimSlusanje()
    {
        parentRukeZaTut.SetActive(false);

    }

    public void UkljuciSlusanje(string nesto)
    {
        // Listening is also kept off while the dog is soaped, and for 0.2 s after ZaustaviCekanje.
        if (!ShareEkran.activeInHierarchy && !tusiranjeSoba.VratiDaLiJensapunjan() && !blokirajSlusanje)
        {
            ObjekatZaSlusanje.SetActive(true);
        }
    }

    public void UgasiSlusanje(string nesto)
    {
        ObjekatZaSlusanje.SetActive(false);
    }

    IEnumerator PustiZvukSaKasnjenjem(int zvuk, float time)
    {
        yield return new WaitForSeconds(time);
        kojiZvuk.PustiZvuk(zvuk);
    }


    public void PustiIdle(string odakle)
    {
        parentRukeZaTut.SetActive(true);
        UgasiSlusanje("fff");
        // The first true flag wins, in this order: gladanJe gives 23, bolestanJe 34, umoranJe 21,
        // smorenJe 20, and none of them gives 0.
        if (KontrolaEnergija.gladanJe)
        {
            animatorPasTusiranje.SetInteger("BrojAnimacije", 23);
        }
        else if (KontrolaEnergija.bolestanJe)
        {
            animatorPasTusiranje.SetInteger("BrojAnimacije", 34);
        }
        else if (KontrolaEnergija.umoranJe)
        {
            animatorPasTusiranje.SetInteger("BrojAnimacije", 21);
        }
        else if (KontrolaEnergija.smorenJe)
        {
            animatorPasTusiranje.SetInteger("BrojAnimacije", 20);
        }

        else
        {
            animatorPasTusiranje.SetInteger("BrojAnimacije", 0);
        }
    }
    public void PustiOdgovarajuciExtendedIdle()
    {
        UgasiSlusanje("fff");
        if (KontrolaEnergija.gladanJe)
        {
            // Integer Range excludes the upper bound, so values run from 1 to 9999; 4999 of them
            // fall below 5000, an almost even split between animations 24 and 25.
            int randomZaGME = UnityEngine.Random.Range(1, 10000);
            if (randomZaGME < 5000)
            {
                // The coroutine is started by name so that the integer argument can be passed.
                // These runs are never stopped, so overlapping calls each finish, and the last one
                // to reach its final step sets the number.
                StartCoroutine("PustiOdgovarajuciAnim", 24);
                StartCoroutine(PustiZvukSaKasnjenjem(62, 0.4f));
            }
            else
            {
                StartCoroutine("PustiOdgovarajuciAnim", 25);
                StartCoroutine(PustiZvukSaKasnjenjem(61, 0.4f));
            }
        }
        else if (KontrolaEnergija.bolestanJe)
        {
            StartCoroutine("PustiOdgovarajuciAnim", 28);
            StartCoroutine(PustiZvukSaKasnjenjem(81, 1));
        }
        else if (KontrolaEnergija.umoranJe)
        {
            StartCoroutine("PustiOdgovarajuciAnim", 22);
            StartCoroutine(PustiZvukSaKasnjenjem(70, 0.001f));
        }
        else if (KontrolaEnergija.smorenJe)
        {
        }
        else
        {
            StartCoroutine("PustiOdgovarajuciAnim", 18);
            StartCoroutine(PustiZvukSaKasnjenjem(48, 0.2f));
        }
    }
    public void PustiAnimRadujeSeZbogPranja()
    {
        UgasiSlusanje("fff");
        StartCoroutine("PustiOdgovarajuciAnim", 72);
        StartCoroutine(PustiZvukSaKasnjenjem(45, 0.001f));
    }
    public void KlikNaLevoUvo()
    {
        UgasiSlusanje("fff");
        PustiAnimUlayeruUsi(1);
        StartCoroutine(PustiZvukSaKasnjenjem(74, 0.001f));
    }

    public void KlikNaDesnoUvo()
    {
        UgasiSlusanje("fff");
        PustiAnimUlayeruUsi(2);
        StartCoroutine(PustiZvukSaKasnjenjem(74, 0.001f));
    }

    public void KlikNaStomak()
    {
        UgasiSlusanje("fff");
        StartCoroutine("PustiOdgovarajuciAnim", 33);
        StartCoroutine(PustiZvukSaKasnjenjem(72, 0.001f));
    }

    public void KlikNaGlavu()
    {
        UgasiSlusanje("fff");
        StartCoroutine("PustiOdgovarajuciAnim", 1);
        StartCoroutine(PustiZvukSaKasnjenjem(58, 0.001f));
    }

    public void TusiraSe()
    {
        UgasiSlusanje("fff");
        StartCoroutine("PustiOdgovarajuciAnim", 41);
    }
    public void SapunjaSe()
    {
        UgasiSlusanje("fff");
        StartCoroutine("PustiOdgovarajuciAnim", 40);
    }
    public void PokreniPracenjeGlavom()
    {
        UgasiSlusanje("fff");
        StartCoroutine("PustiOdgovarajuciAnim", 71);
    }
    /// <summary>
    /// Writes the raw distances on each call; nothing here clamps or scales them.
    /// </summary>
    public void StelujPracenjeGlavom(float xDistance, float yDistance)
    {
        animatorPasTusiranje.SetFloat("PozicijaGlaveVodoravno", xDistance);
        animatorPasTusiranje.SetFloat("PozicijaGlaveUspravno", yDistance);
    }

    IEnumerator PustiOdgovarajuciAnim(int brAnim)
    {
        Debug.Log("Ulaz 1");
        // Setting the idle number and waiting through end-of-frame points lets the Animator see a
        // different value first, so a repeated request for the same number still changes the
        // parameter.
        yield return new WaitForEndOfFrame();
        PustiIdle("bilosta");
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        UgasiSlusanje("fff");
        animatorPasTusiranje.SetInteger("BrojAnimacije", brAnim);

    }

    private void PustiAnimUlayeruUsi(int brAnimLayerUsi)
    {
        UgasiSlusanje("fff");
        // Stopping the previous run means only the newest ear click reaches the final step, where
        // the layer goes to 0 and then to 1 for left or 2 for right.
        StopCoroutine("PustiOdgovarajuciAnimLayerUsi");
        StartCoroutine("PustiOdgovarajuciAnimLayerUsi", brAnimLayerUsi);
    }

    IEnumerator PustiOdgovarajuciAnimLayerUsi(int brAnimLayerUsi)
    {
        UgasiSlusanje("fff");
        yield return new WaitForEndOfFrame();
        animatorPasTusiranje.SetInteger("BrojAnimacijeLayerUsi", 0);
        kojiZvuk.PustiZvuk(74);
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        animatorPasTusiranje.SetInteger("BrojAnimacijeLayerUsi", brAnimLayerUsi);
    }

    bool blokirajSlusanje;
    public void ZaustaviCekanje(int arg)
    {
        blokirajSlusanje = true;
        // Stops any coroutine started under the name Cekaj right away; a nonzero arg repeats this
        // 0.05 s later to catch one started in between.
        StopCoroutine("Cekaj");
        if (arg != 0)
            StartCoroutine("ZaustaviAnimacijeCekanja");
        StartCoroutine("OdblokirajSlusanje");
    }
    IEnumerator ZaustaviAnimacijeCekanja()
    {
        yield return new WaitForSeconds(0.05f);
        StopCoroutine("Cekaj");
    }
    IEnumerator OdblokirajSlusanje()
    {
        // Clears the block set by ZaustaviCekanje; with repeated calls, the earliest pending run
        // clears it.
        yield return new WaitForSeconds(0.2f);
        blokirajSlusanje = false;
    }
}
