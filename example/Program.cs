// The start of the game: the host loads the boot scene as the engine would, runs the frames at a
// fixed delta time and reads a player's commands, one a line, from standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    const float Dt = 1f / 60f;

    /// <summary>
    /// Read positions into the host's Android, link and leaderboard call lists. Ispisi moves them
    /// forward, so each call is printed once over the whole run.
    /// </summary>
    static int android, linkovi, skorovi;

    public static int Main(string[] args)
    {
        // A first argument replaces the data folder. Without one, the folder is "igra-ljubimac"
        // under the user's local application data.
        Domacin.PersistentDataPath = args.Length > 0 ? args[0]
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "igra-ljubimac");
        Domacin.IspisujLog = Environment.GetEnvironmentVariable("IGRA_LOG") == "1";
        Scene.Registruj();
        Console.WriteLine("Podaci igre: " + Domacin.PersistentDataPath);

        // The snapshot is taken before the boot scene loads, so the first printout lists
        // everything the boot brought up as added lines.
        List<string> pre = Stanje();
        Domacin.UcitajNivo(Scene.Boot);
        Domacin.Cekaj(5f, Dt);
        Ispisi(pre);

        string red;
        // The loop ends at the end of input, when ReadLine returns null, or on "quit".
        while ((red = Console.ReadLine()) != null)
        {
            // At most four words: the fourth keeps the rest of the line, spaces and all.
            string[] reci = red.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with "#" are skipped without an echo, a state
            // snapshot or a printout.
            if (reci.Length == 0 || reci[0].StartsWith("#")) continue;
            Console.WriteLine("> " + red.Trim());
            if (reci[0] == "quit") break;
            // A fresh snapshot is taken before each command, so the diff shows only what that
            // command changed.
            pre = Stanje();
            try
            {
                Komanda(reci);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException || e is IndexOutOfRangeException || e is IOException)
            {
                // Only input errors are reported here, and the loop goes on. These are bad
                // numbers, unknown key or object names (ArgumentException), missing words
                // (IndexOutOfRangeException) and unreadable files (IOException). Any other
                // exception ends the program.
                Console.WriteLine("Ne razumem: " + e.Message);
            }
            Ispisi(pre);
        }
        Domacin.Izadji();
        return 0;
    }

    /// <summary>Runs one command, then lets the game run a fifth of a second.</summary>
    public static void Komanda(string[] reci)
    {
        // Cases that return instead of break ("show", the help text, the refused purchase) skip
        // the closing fifth-of-a-second wait.
        switch (reci[0])
        {
            case "tap":
                Vector3 tacka = Tacka(reci[1]);
                Pritisak(tacka, true, TouchPhase.Began);
                Pritisak(tacka, false, TouchPhase.Ended);
                break;
            case "drag":
                Vector3 od = Tacka(reci[1]);
                // The drag target is raw screen pixels at depth 0, while the start point comes
                // from the named object's position on screen.
                Vector3 cilj = new Vector3(float.Parse(reci[2]), float.Parse(reci[3]), 0f);
                Pritisak(od, true, TouchPhase.Began);
                // There are 30 Moved frames. The factor i/30 reaches 1 at i = 30, so the last
                // Moved frame lands exactly on the target. For example, from x 100 to 400 the
                // first Moved frame is at 110.
                for (int i = 1; i <= 30; i++) Pritisak(od + (cilj - od) * (i / 30f), true, TouchPhase.Moved);
                // The finger rests on the target for 30 more frames before lifting.
                for (int i = 0; i < 30; i++) Pritisak(cilj, true, TouchPhase.Stationary);
                Pritisak(cilj, false, TouchPhase.Ended);
                break;
            case "call":
                // Reading reci[2] first means a missing method word throws before the object
                // lookup.
                if (reci[2] == "KupioInApp")
                {
                    Console.WriteLine("Kupovinu potvrdjuje samo naplata na Android strani, a ona ne naplacuje: KupioInApp se ne salje");
                    return;
                }
                GameObject primalac = Objekat(reci[1]);
                // The split keeps at most four words, so the argument is the single fourth word,
                // which already holds the rest of the line.
                if (reci.Length > 3) primalac.SendMessage(reci[2], string.Join(" ", reci, 3, reci.Length - 3));
                else primalac.SendMessage(reci[2]);
                break;
            case "move":
                Pomeri(Objekat(reci[1]), float.Parse(reci[2]), float.Parse(reci[3]));
                break;
            case "key":
                // Enum.Parse is case-sensitive, and an unknown name throws ArgumentException,
                // which Main reports.
                KeyCode taster = Enum.Parse<KeyCode>(reci[1]);
                Domacin.Taster(taster, true);
                // The key is held down for exactly one frame.
                Domacin.Korak(Dt);
                Domacin.Taster(taster, false);
                break;
            case "wait":
                Domacin.Cekaj(float.Parse(reci[1]), Dt);
                break;
            case "level":
                Domacin.UcitajNivo(int.Parse(reci[1]));
                break;
            case "say":
                float trajanje = Reci(reci[1]);
                // The wait covers the whole clip plus two seconds for the dog to answer.
                Domacin.Cekaj(trajanje + 2f, Dt);
                break;
            case "installed":
                Domacin.InstaliraniPaketi.Add(reci[1]);
                break;
            case "pause":
                Domacin.Pauza(true);
                break;
            case "resume":
                Domacin.Pauza(false);
                break;
            case "show":
                foreach (string s in Stanje()) Console.WriteLine("  " + s);
                return;
            default:
                Console.WriteLine("Komande: tap NAME, drag NAME X Y, call NAME METHOD [ARG], move NAME X Y, key KEY, wait SECONDS, level N, say FILE.wav, installed PACKAGE, pause, resume, show, quit");
                return;
        }
        Domacin.Cekaj(0.2f, Dt);
    }

    /// <summary>The active object of that name.</summary>
    static GameObject Objekat(string ime)
    {
        GameObject go = GameObject.Find(ime);
        if (go == null) throw new ArgumentException("na ekranu nema objekta " + ime);
        return go;
    }

    /// <summary>Where the HUD camera shows the active object of that name, in screen pixels.</summary>
    static Vector3 Tacka(string ime)
    {
        return Domacin.TackaNaEkranu(Scene.HudKamera, Domacin.Centar(Objekat(ime)));
    }

    /// <summary>Moves the object to a screen pixel at its own depth, a step each frame over a fifth of a second.</summary>
    static void Pomeri(GameObject go, float x, float y)
    {
        Vector3 od = go.transform.position;
        // The depth is kept by finding the object's current screen z. The target pixel is then
        // converted back to world space at that same z.
        Vector3 cilj = Scene.HudKamera.ScreenToWorldPoint(new Vector3(x, y, Domacin.TackaNaEkranu(Scene.HudKamera, od).z));
        // Twelve frames of 1/60 s give 0.2 s. The factor i/12 reaches 1 on the last step, so the
        // object ends exactly on the target.
        for (int i = 1; i <= 12; i++)
        {
            go.transform.position = od + (cilj - od) * (i / 12f);
            Domacin.Korak(Dt);
        }
    }

    /// <summary>One frame with the finger (and the mouse) at that point.</summary>
    static void Pritisak(Vector3 tacka, bool drzi, TouchPhase faza)
    {
        Domacin.Mis(tacka, drzi);
        Touch dodir = new Touch();
        dodir.position = tacka;
        dodir.phase = faza;
        Domacin.Dodiri(dodir);
        Domacin.Korak(Dt);
        // The touch list is emptied after the frame, so the touch is seen for that one frame only.
        Domacin.Dodiri();
    }

    /// <summary>The microphone hears the file, and every animated dog gets its idle clip's event that turns listening on.</summary>
    static float Reci(string fajl)
    {
        byte[] b = File.ReadAllBytes(fajl);
        // These are the defaults when no "fmt " chunk comes first. Index 12 skips the RIFF header
        // of tag, size and "WAVE".
        int kanala = 1, frekvencija = 16000, bitova = 16, i = 12;
        float[] uzorci = new float[0];
        // Each chunk needs 8 bytes for its tag and its length.
        while (i + 8 <= b.Length)
        {
            string deo = System.Text.Encoding.ASCII.GetString(b, i, 4);
            int duzina = BitConverter.ToInt32(b, i + 4);
            if (deo == "fmt ")
            {
                // These are the standard WAV offsets: channels at chunk +10, sample rate at +12
                // and bits per sample at +22.
                kanala = BitConverter.ToInt16(b, i + 10);
                frekvencija = BitConverter.ToInt32(b, i + 12);
                bitova = BitConverter.ToInt16(b, i + 22);
            }
            else if (deo == "data")
            {
                if (bitova != 16) throw new FormatException("samo 16-bitni PCM");
                // The length is clamped to the bytes actually present, so a cut-off file is not
                // read past its end.
                duzina = Math.Min(duzina, b.Length - i - 8);
                uzorci = new float[duzina / 2 / kanala];
                // Only the first channel is kept. Sample k is read with a stride of 2 × channels,
                // so 4000 stereo bytes give 1000 samples. Dividing by 32768 maps them into [-1,
                // 1).
                for (int k = 0; k < uzorci.Length; k++) uzorci[k] = BitConverter.ToInt16(b, i + 8 + k * 2 * kanala) / 32768f;
            }
            // Chunks are padded to an even length, so an odd length skips one extra byte.
            i += 8 + duzina + (duzina & 1);
        }
        Domacin.HraniMikrofon(uzorci, frekvencija);
        foreach (GameObject go in Domacin.Objekti)
        {
            // DontRequireReceiver keeps animated objects without UkljuciSlusanje from raising an
            // error.
            if (go.activeInHierarchy && go.GetComponent<Animator>() != null) go.SendMessage("UkljuciSlusanje", "say", SendMessageOptions.DontRequireReceiver);
        }
        // The result is the duration in seconds: 32000 samples at 16000 Hz give 2 s.
        return (float)uzorci.Length / frekvencija;
    }

    /// <summary>What a player sees now: the level, what is up on the screen, the labels, the coins and the dogs.</summary>
    static List<string> Stanje()
    {
        List<string> s = new List<string>();
        s.Add("nivo: " + Application.loadedLevel);
        foreach (GameObject go in Scene.Ekrani)
        {
            if (go != null && go.activeInHierarchy) s.Add("prikazano: " + go.name);
        }
        foreach (GameObject go in Domacin.Objekti)
        {
            if (!go.activeInHierarchy) continue;
            TextMesh t = go.GetComponent<TextMesh>();
            GUIText g = go.GetComponent<GUIText>();
            string tekst = t != null ? t.text : g != null ? g.text : "";
            // Newlines become " / " so each label stays one diffable line.
            if (tekst != "") s.Add("tekst " + go.name + ": " + tekst.Replace("\n", " / "));
            Collider k = go.GetComponent<Collider>();
            if (k != null && k.enabled) s.Add("dugme: " + go.name);
            Animator a = go.GetComponent<Animator>();
            // Only objects whose name starts with "Pas" are reported as dogs.
            if (a != null && go.name.StartsWith("Pas")) s.Add("pas " + go.name + ": " + Domacin.Parametri(a));
        }
        // GetInt returns 0 when no coins have been saved yet.
        s.Add("novcici: " + PlayerPrefs.GetInt("brojKoina"));
        if (Time.timeScale == 0f) s.Add("igra stoji (timeScale 0)");
        return s;
    }

    /// <summary>Prints what changed since the state before, and every call made to the Android side, the browser and the leaderboards.</summary>
    static void Ispisi(List<string> pre)
    {
        List<string> posle = Stanje();
        // Except works as a set difference, so identical lines count once, and a change only in
        // how many there are is not printed.
        foreach (string s in pre.Except(posle)) Console.WriteLine("  - " + s);
        foreach (string s in posle.Except(pre)) Console.WriteLine("  + " + s);
        // Only calls added since the last printout are shown.
        for (; android < Domacin.AndroidPozivi.Count; android++) Console.WriteLine("  android: " + Domacin.AndroidPozivi[android]);
        for (; linkovi < Domacin.OtvoreniLinkovi.Count; linkovi++) Console.WriteLine("  link: " + Domacin.OtvoreniLinkovi[linkovi]);
        for (; skorovi < Domacin.PrijavljeniSkorovi.Count; skorovi++) Console.WriteLine("  leaderboard: " + Domacin.PrijavljeniSkorovi[skorovi]);
    }
}
