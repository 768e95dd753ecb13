using System.Collections;
using UnityEngine;

/// <summary>
/// The microphone side of listen-and-repeat: hears whether someone speaks, records the voice until
/// it stops and plays it back, so the dog repeats it.
/// </summary>
public class MicControlC : MonoBehaviour
{
    public slusanjeIsmaranje slusanje;
    public AudioSource izvor;

    // Loudness (RMS) above which a voice is heard.
    public float pragGlasnoce = 0.02f;
    // How long one check listens.
    public float vremeProvere = 0.5f;
    // A pause this long ends the recording.
    public float tisinaZaKraj = 0.6f;
    // The longest recording, in seconds.
    public int najduzeSnimanje = 10;

    private const int frekvencija = 16000;
    // Loudness is measured over the last tenth of a second.
    private const int prozor = frekvencija / 10;

    private AudioClip mikrofon;

    /// <summary>
    /// Listens for vremeProvere seconds and tells slusanjeIsmaranje whether a voice was heard.
    /// </summary>
    public void ProveriSlushanje()
    {
        StopCoroutine("Snimanje");
        StopCoroutine("Slusanje");
        mikrofon = Microphone.Start(null, true, najduzeSnimanje + 1, frekvencija);
        StartCoroutine("Slusanje");
    }

    public void Snimaj()
    {
        StartCoroutine("Snimanje");
    }

    void OnDisable()
    {
        Microphone.End(null);
    }

    IEnumerator Slusanje()
    {
        float kraj = Time.time + vremeProvere;
        while (Time.time < kraj)
        {
            yield return null;
            if (Glasnoca() > pragGlasnoce)
            {
                slusanje.ProverioSlushanje(true);
                yield break;
            }
        }
        Microphone.End(null);
        slusanje.ProverioSlushanje(false);
    }

    /// <summary>
    /// Records from the moment the voice was heard until a pause or the length limit, then plays
    /// the recording without the closing pause.
    /// </summary>
    IEnumerator Snimanje()
    {
        int pocetak = (Microphone.GetPosition(null) - prozor + mikrofon.samples) % mikrofon.samples;
        float pocetnoVreme = Time.time;
        float tisina = 0f;
        while (tisina < tisinaZaKraj && Time.time - pocetnoVreme < najduzeSnimanje)
        {
            yield return null;
            if (Glasnoca() > pragGlasnoce)
            {
                tisina = 0f;
            }
            else
            {
                tisina += Time.deltaTime;
            }
        }
        int duzina = (Microphone.GetPosition(null) - pocetak + mikrofon.samples) % mikrofon.samples;
        Microphone.End(null);
        duzina = Mathf.Clamp(duzina - (int)(tisina * frekvencija), 1, mikrofon.samples);

        float[] podaci = new float[duzina];
        mikrofon.GetData(podaci, pocetak);
        AudioClip snimak = AudioClip.Create("Snimak", duzina, 1, frekvencija, false);
        snimak.SetData(podaci, 0);
        izvor.clip = snimak;
        izvor.loop = false;
        izvor.Play();
        slusanje.Pushtam(snimak.length);
    }

    /// <summary>
    /// RMS of the last tenth of a second the microphone recorded.
    /// </summary>
    float Glasnoca()
    {
        int kraj = Microphone.GetPosition(null);
        float[] uzorci = new float[prozor];
        mikrofon.GetData(uzorci, (kraj - prozor + mikrofon.samples) % mikrofon.samples);
        float zbir = 0f;
        for (int i = 0; i < uzorci.Length; i++)
        {
            zbir += uzorci[i] * uzorci[i];
        }
        return Mathf.Sqrt(zbir / uzorci.Length);
    }
}
