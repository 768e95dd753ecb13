// The host's part of the engine: each scene built in code as the engine would load it from its
// scene file. Objects carry the names the scripts look them up by, the scripts' fields are wired,
// and each button the scripts raycast for has a collider in front of the HUD camera.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scene
{
    public const int Boot = 0;
    public const int Glavna = 1;
    public const int PranjeZuba = 2;
    public const int Flappy = 3;
    public const int Tusiranje = 4;
    public const int TutorijalHrana = 11;
    public const int Loader = 12;
    public const int ArapskiTekst = 13;
    public const int Bojanke = 16;
    public const int Intro = 17;

    /// <summary>The HUD camera of the scene loaded last; the host taps through it.</summary>
    public static Camera HudKamera;

    /// <summary>The screens, dialogs, rooms and bubbles of the loaded scene, for showing which are up.</summary>
    public static readonly List<GameObject> Ekrani = new List<GameObject>();

    // The next free cell of the button grid; a button gets a cell of its own in its scene.
    static int celija;

    public static void Registruj()
    {
        Domacin.RegistrujNivo(Boot, GradiPocetnu);
        Domacin.RegistrujNivo(Loader, GradiLoader);
        Domacin.RegistrujNivo(Glavna, GradiGlavnu);
        Domacin.RegistrujNivo(PranjeZuba, GradiPranjeZuba);
        Domacin.RegistrujNivo(Flappy, GradiFlappy);
        Domacin.RegistrujNivo(Tusiranje, GradiTusiranje);
        Domacin.RegistrujNivo(TutorijalHrana, GradiTutorijalHrana);
        Domacin.RegistrujNivo(ArapskiTekst, GradiArapskiTekst);
        Domacin.RegistrujNivo(Bojanke, GradiBojanke);
        Domacin.RegistrujNivo(Intro, GradiIntro);
    }

    static void NovaScena()
    {
        Ekrani.Clear();
        celija = 0;
        HudKamera = Objekat("HudKamera", null).AddComponent<Camera>();
        HudKamera.transform.position = new Vector3(100f, 0f, -25f);
    }

    public static GameObject Objekat(string ime, Transform roditelj, bool aktivan = true)
    {
        GameObject go = new GameObject(ime);
        if (roditelj != null) go.transform.SetParent(roditelj, false);
        if (!aktivan) go.SetActive(false);
        return go;
    }

    static T Objekat<T>(string ime, Transform roditelj, bool aktivan = true) where T : Component
    {
        return Objekat(ime, roditelj, aktivan).AddComponent<T>();
    }

    /// <summary>A screen, dialog, room or bubble: hidden until the game shows it.</summary>
    static GameObject Ekran(string ime, Transform roditelj)
    {
        GameObject go = Objekat(ime, roditelj, false);
        Ekrani.Add(go);
        return go;
    }

    /// <summary>A button in a grid cell of its own, at depth z in front of the HUD camera.</summary>
    static GameObject Dugme(string ime, Transform roditelj, float z = -15f)
    {
        GameObject go = Objekat(ime, roditelj);
        go.transform.position = new Vector3(97.45f + (celija % 13) * 0.35f, 4.8f - (celija / 13) * 0.35f, z);
        go.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.1f);
        celija++;
        return go;
    }

    static TextMesh Tekst(string ime, Transform roditelj, string tekst = "")
    {
        TextMesh t = Objekat<TextMesh>(ime, roditelj);
        t.text = tekst;
        return t;
    }

    static BoxCollider Kutija(string ime, Transform roditelj, Vector3 pozicija, Vector3 velicina)
    {
        BoxCollider k = Objekat<BoxCollider>(ime, roditelj);
        k.transform.position = pozicija;
        k.size = velicina;
        return k;
    }

    /// <summary>A sound bank of 95 sources, each with a blank half-second clip.</summary>
    static T Zvuci<T>(string ime) where T : KontrolaZvuka
    {
        T banka = Objekat<T>(ime, null);
        banka.zvuci = new AudioSource[95];
        for (int i = 0; i < banka.zvuci.Length; i++)
        {
            banka.zvuci[i] = banka.gameObject.AddComponent<AudioSource>();
            banka.zvuci[i].clip = AudioClip.Create("Zvuk" + i, 8000, 1, 16000, false);
        }
        return banka;
    }

    /// <summary>The listening object of a dog: it hears the microphone and plays the voice back.</summary>
    static slusanjeIsmaranje Slusanje(Transform pas, Animator animator, KontrolaZvuka zvuci)
    {
        GameObject go = Objekat("ObjekatZaSlusanje", pas, false);
        slusanjeIsmaranje slusanje = go.AddComponent<slusanjeIsmaranje>();
        MicControlC mikrofon = go.AddComponent<MicControlC>();
        mikrofon.slusanje = slusanje;
        mikrofon.izvor = go.AddComponent<AudioSource>();
        slusanje.MikrofonSkripta = mikrofon;
        slusanje.AvatarAnimator = animator;
        slusanje.pustiZvuk = zvuci;
        return slusanje;
    }
}
