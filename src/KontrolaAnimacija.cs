using UnityEngine;

/// <summary>
/// Drives the main-scene dog's Animator through "BrojAnimacije" and turns its listening object on
/// and off.
/// </summary>
public class KontrolaAnimacija : MonoBehaviour
{
    public Animator animatorPas;
    public GameObject ObjekatZaSlusanje;
    public GameObject punchObjekat;

    // Listening stays blocked until this time.
    private float blokiranoDo;

    /// <summary>
    /// Called by the idle clip's animation event. Listening is kept off while it is blocked or a
    /// video ad plays.
    /// </summary>
    public void UkljuciSlusanje(string nesto)
    {
        if (Time.time >= blokiranoDo && !Komunikacija.blokirajSlusanjeZbogVidea)
        {
            ObjekatZaSlusanje.SetActive(true);
        }
    }

    public void UgasiSlushanje()
    {
        ObjekatZaSlusanje.SetActive(false);
    }

    /// <summary>
    /// Picks the idle by the need flags, in the same order as the shower dog.
    /// </summary>
    public void PustiIdle(string odakle)
    {
        UgasiSlushanje();
        if (KontrolaEnergija.gladanJe)
        {
            animatorPas.SetInteger("BrojAnimacije", 23);
        }
        else if (KontrolaEnergija.bolestanJe)
        {
            animatorPas.SetInteger("BrojAnimacije", 34);
        }
        else if (KontrolaEnergija.umoranJe)
        {
            animatorPas.SetInteger("BrojAnimacije", 21);
        }
        else if (KontrolaEnergija.smorenJe)
        {
            animatorPas.SetInteger("BrojAnimacije", 20);
        }
        else
        {
            animatorPas.SetInteger("BrojAnimacije", 0);
        }
    }

    /// <summary>
    /// Blocks listening for 0.2 s, as the other dogs do, so a screen change is not heard as a voice.
    /// </summary>
    public void ZaustaviCekanje(int arg)
    {
        blokiranoDo = Time.time + 0.2f;
    }

    /// <summary>
    /// Blocks listening for a second while a bubble's sound plays, so the dog does not repeat it.
    /// </summary>
    public void BlokirajSlusanjeZbogZvuka()
    {
        blokiranoDo = Time.time + 1f;
    }

    public void UgasiPunchObjekat()
    {
        punchObjekat.SetActive(false);
    }
}
