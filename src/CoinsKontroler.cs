/*
 * Keeps a coin balance in PlayerPrefs under "brojKoina" (default 1000) and shows it on TextMesh
 * labels, moving the shown number toward the stored one a step at a time. Changes go through the
 * static IzmeniStanjeCoina, which writes PlayerPrefs and messages the scene object named
 * "CoinsKontroler" to reload its cached balance. Update then animates the labels toward that
 * cache. Start seeds the display and enables the resume refresh.
 */
using UnityEngine;

using ArabicSupport;

public class CoinsKontroler : MonoBehaviour {

	/// <summary>
	/// Cached stored balance and the target Update moves the display toward; Start overwrites this
	/// initial value.
	/// </summary>
	private int brojKoina = 1000;
	/// <summary>
	/// Number currently written to every label; it trails brojKoina while animating.
	/// </summary>
	private int trenutnoPrikazanBroj;

    public TextMesh [] brojCoinaTextovi;
    
    /// <summary>
    /// Time.time of the last display step, so Update changes the labels at most once per 0.01 s.
    /// </summary>
    private float vremePromene;

    /// <summary>
    /// Set in Start so OnApplicationPause only resyncs after the component has started.
    /// </summary>
    private bool pauza;


    /// <summary>
    /// Pass a negative promena to spend coins.
    /// </summary>
    public static void IzmeniStanjeCoina(int promena)
    {
        int trenutnoCoina = PlayerPrefs.GetInt("brojKoina", 1000);
        PlayerPrefs.SetInt("brojKoina", trenutnoCoina + promena);

        // If no object has this exact name, the new value is still saved and picked up by the next
        // Start.
        if (GameObject.Find("CoinsKontroler") != null)
        {
            GameObject.Find("CoinsKontroler").SendMessage("OsveziBrojKoina");

        }
    }
	// Use this for initialization
	void Start () {

        brojKoina = PlayerPrefs.GetInt("brojKoina", 1000);

		trenutnoPrikazanBroj = brojKoina;
        for (int i = 0; i < brojCoinaTextovi.Length; i++)
        {
            brojCoinaTextovi[i].text = trenutnoPrikazanBroj.ToString();
        }
        pauza = true;

	}

    public void OsveziBrojKoina()
    {
        brojKoina = PlayerPrefs.GetInt("brojKoina", 1000);
    }

    /// <summary>
    /// Compares against the cached balance and, on success, spends broj through IzmeniStanjeCoina,
    /// which also refreshes that cache; e.g. cached 1000, broj 300 returns true and stores 700.
    /// </summary>
    public bool ProveriDaLiImaDovoljnoKoina(int broj)
    {
        if (broj <= brojKoina)
        {
            CoinsKontroler.IzmeniStanjeCoina(-broj);
            return true;
        }
        else
        {
            return false;
        }
    }

	// Update is called once per frame
	void Update () {

		// The step shrinks as the gap closes, e.g. a gap of 300 adds 10 and a gap of 8 adds 1.
		if (trenutnoPrikazanBroj < brojKoina && Time.time - vremePromene > 0.01f) {
            vremePromene = Time.time;

			if (brojKoina - trenutnoPrikazanBroj > 900) {
				trenutnoPrikazanBroj += 100;
			}
			if (brojKoina - trenutnoPrikazanBroj > 500) {
				trenutnoPrikazanBroj += 50;
			} else if (brojKoina - trenutnoPrikazanBroj > 100) {
				trenutnoPrikazanBroj += 10;
			} else if (brojKoina - trenutnoPrikazanBroj > 10) {
				trenutnoPrikazanBroj += 5;
			} else {
				trenutnoPrikazanBroj += 1;
			}
            for (int i = 0; i < brojCoinaTextovi.Length; i++)
            {
                brojCoinaTextovi[i].text = trenutnoPrikazanBroj.ToString();
            }

		} else if (trenutnoPrikazanBroj > brojKoina && Time.time - vremePromene > 0.01f) {
            vremePromene = Time.time;

			if (trenutnoPrikazanBroj - brojKoina > 500) {
				trenutnoPrikazanBroj -= 50;
			} else if (trenutnoPrikazanBroj - brojKoina > 100) {
				trenutnoPrikazanBroj -= 10;
			} else if (trenutnoPrikazanBroj - brojKoina > 10) {
				trenutnoPrikazanBroj -= 5;
			} else {
				trenutnoPrikazanBroj -= 1;
			}
			trenutnoPrikazanBroj -= 1;
            for (int i = 0; i < brojCoinaTextovi.Length; i++)
            {
                brojCoinaTextovi[i].text = trenutnoPrikazanBroj.ToString();
            }
		}
	}
    void OnApplicationPause(bool paused)
    {
        // On resume the labels jump straight to the stored balance without animating.
        if (pauza && !paused)
        {
            brojKoina = PlayerPrefs.GetInt("brojKoina", 1000);
            trenutnoPrikazanBroj = brojKoina;
            for (int i = 0; i < brojCoinaTextovi.Length; i++)
            {
                brojCoinaTextovi[i].text = trenutnoPrikazanBroj.ToString();
            }
        }
    }

    void OnDisable()
    {
    }
}
