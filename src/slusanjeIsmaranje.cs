/*
 * Runs a listen-then-speak cycle for an animated avatar. Enabling the object resets its state and
 * calls the microphone script's ProverioSlushanje check, whose answer comes back through
 * ProverioSlushanje. A true answer starts recording and a listening animation; a false one
 * disables the object. Pushtam then plays speech for the given seconds, with Update turning the
 * audio spectrum into a mouth-opening value, and afterwards returns the animations to idle and
 * disables the object.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using ArabicSupport;
using System.Diagnostics;





 public class slusanjeIsmaranje : MonoBehaviour {

 
    public Animator AvatarAnimator;
    public KontrolaZvuka pustiZvuk;
    public KontrolaAnimacija animacije;
    public KontrolaAnimacijaPranjeZuba animacijePranjeZuba;
    public KontrolaAnimacijaTusiranje animacijeTusiranje;
    public MicControlC MikrofonSkripta;
    /// <summary>
    /// Spectrum buffer. The eight bands in Update read 2+4+…+256 = 510 bins, so only the lower half
    /// of it is used.
    /// </summary>
    private float[] samples = new float[1024];
    private bool PocniSnimanje;
    private bool Slushaj;
    private bool Prica;
    private float VremePoceo;
    private float VremeSnimanja;
    private float pom;
    private float drugipom;
    private float rms;
    private float db;
    private float reff = 0.1f;
    private int count;
    private float diff;
    /// <summary>
    /// Per-band values, each ten times the band's weighted average, kept between frames.
    /// </summary>
    private float[] curValues = new float[8];
    [Range(0f, 200f)]
    public float OtvaranjeUsta = 10;
    private int pomSmaranje;
    private int brojac;
    /// <summary>
    /// Static, so all instances share it. It is set when recording starts and cleared on enable.
    /// </summary>
    public static bool snima = false;
    
    void OnApplicationPause(bool pauseStatus)
    {
        gameObject.SetActive (false);

    }

     void Update()
    {
        
        if (Prica == true)
        {

            count = 0;
            diff = 0;
            AudioListener.GetSpectrumData(samples, 0, FFTWindow.BlackmanHarris);
            for (int i = 0; i < 8; i++)
            {
                float average = 0;
                // Band i covers 2^(i+1) bins: band 0 has 2 bins and band 7 has 256.
                int sampleCount = (int)Mathf.Pow(2, i) * 2;
                for (int j = 0; j < sampleCount; j++)
                {
                    // Each bin is weighted by its index plus one, so higher bins count more.
                    average += samples[count] * (count + 1);
                    count++;
                }
                // This divides by the running bin total, not the band size. For example, band 1
                // sums 4 bins but divides by 6.
                average /= count;
                diff = Mathf.Clamp(average * 10 - curValues[i], 0, 4);
                curValues[i] = average * 10;
            }
            pom = 0;


            


            // Only the three lowest bands, the first 14 bins, drive the mouth.
            for (int i= 0; i < 3; i++)
            {
                pom += curValues[i];
            }
            pom = pom * OtvaranjeUsta;



            // Smooths toward the new value, then clamps to the 0–1 range.
            drugipom = Mathf.Lerp(drugipom, pom, 0.7f);
            drugipom = Mathf.Clamp(drugipom, 0, 1);
            
            brojac++;
            // brojac counts 1 to 31 and then resets. Frames 11 to 24 of each cycle force the mouth
            // shut, so it closes periodically.
            if (brojac > 10 && brojac < 25)
            {
                AvatarAnimator.SetFloat("OtvorenaUsta", 0f);
            }
            else
            {
                AvatarAnimator.SetFloat("OtvorenaUsta", drugipom);
            }            

            if(brojac > 30)
            {        
                brojac = 0;
            }
        }
    }
    
    public void PrekiniSlushanje()
    {
        gameObject.SetActive(false);
    }
    bool pricaoNesto;

    
    void Start()
    {
    }

    public void Pushtam(float time)
    {
        UnityEngine.Debug.Log("Snimio je "+time+" sekundi");

        StartCoroutine(CekajGovor(time));
    }
    
    IEnumerator CekajGovor(float time)
    {
      
        pustiZvuk.ZaustaviSveZvuke();

        Prica = true;
        // The animator parameter used depends on whether a toothbrushing controller is assigned.
        if (animacijePranjeZuba != null)
        {
            AvatarAnimator.SetInteger("IntSwitch", 66);
        }
        else
        {
            AvatarAnimator.SetInteger("BrojAnimacije", 66);
        }
        

        // Update animates the mouth while Prica stays true for this wait.
        yield return new WaitForSeconds(time);
        Prica = false;
        UnityEngine.Debug.Log("zavrshava");
        AvatarAnimator.SetFloat("OtvorenaUsta", 0);
        if (animacije != null)
        {
            animacije.PustiIdle("izslushanje");
        }
        if(animacijePranjeZuba != null)
        {
            animacijePranjeZuba.PustiIdle();
        }
        if (animacijeTusiranje != null)
        {
            animacijeTusiranje.PustiIdle("izslushanje");
        }

        // Marks that speech finished, which OnDisable checks.
        pricaoNesto = true;
        gameObject.SetActive(false);
    }
    public void ProverioSlushanje(bool cuo)
    {
        if (cuo == true)
        {
            if (animacije != null)
            {
                animacije.ZaustaviCekanje(1);
            }
            if (animacijePranjeZuba != null)
            {
                animacijePranjeZuba.ZaustaviCekanje(1);
            }
            if (animacijeTusiranje != null)
            {
                animacijeTusiranje.ZaustaviCekanje(1);
            }

            // Recording starts only after each assigned controller's waiting has been stopped.
            MikrofonSkripta.Snimaj();
            snima = true;
            if(animacijePranjeZuba != null)
            {
                animacijePranjeZuba.PokrenutAnimSlusanje();
                AvatarAnimator.SetInteger("IntSwitch", 67);
            }
            else
            {
                if (animacijeTusiranje != null)
                {
                    animacijeTusiranje.PokrenutAnimSlusanje();
                }
                AvatarAnimator.SetInteger("BrojAnimacije", 67);
            }
            
        }
        else
        {
            gameObject.SetActive(false);
        }
    } 
    /// <summary>
    /// Resets the flags and closes the mouth before starting a new listening check.
    /// </summary>
    void OnEnable()
    {
        pricaoNesto = false;
        snima = false;
        Prica = false;
        AvatarAnimator.SetFloat("OtvorenaUsta", 0);
        MikrofonSkripta.ProveriSlushanje();
    }
    void OnDisable()
    {
        if (pricaoNesto == true)
        {
            gameObject.SetActive(false);
        }  
    }
}
