// The brushing scene (level 2), the shower scene (level 4), and the two brushing tutorials: the
// intro (level 17) and the food-bit tutorial (level 11).
using UnityEngine;

public static partial class Scene
{
    /// <summary>
    /// Builds the brushing, shower and two tutorial scenes. NapraviPribor makes the brush, one
    /// mouth box per name in zoneUsta, the foam holder and the foam prefab. The brushing scene and
    /// both tutorials wire that Pribor into their controllers. Each calls it after NovaScena, so
    /// every scene gets its own set. The food-bit tutorial finds the mouth boxes again by these
    /// names, so renaming one breaks that lookup. The brushing and shower scenes share Snimanje for
    /// the record button and parser, and each links the dog's listening object to its animation
    /// controller both ways.
    /// </summary>
    static readonly string[] zoneUsta = { "UstaKolGoreLevo", "UstaKolGoreSredina", "UstaKolGoreDesno", "UstaKolDoleLevo", "UstaKolDoleSredina", "UstaKolDoleDesno" };

    /// <summary>The brush and the mouth it brushes: six mouth colliders, the foam holder behind them and the foam prefab.</summary>
    sealed class Pribor
    {
        /// <summary>
        /// The brush, its tip, the parent of the mouth boxes and the foam holder. Only the tip has
        /// a parent; the rest are root objects.
        /// </summary>
        public Transform cetkica, vrhCetkice, pozicijaUsta, drzacPene;
        public GameObject pena;
    }

    static Pribor NapraviPribor()
    {
        Pribor p = new Pribor();
        GameObject cetkica = Objekat("Cetkica", null);
        // The brush starts at (98.3, -3.5, -8) with a 0.6 by 0.6 by 0.4 box collider.
        cetkica.transform.position = new Vector3(98.3f, -3.5f, -8f);
        cetkica.AddComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 0.4f);
        cetkica.AddComponent<zalepiLevoCasa>();
        p.cetkica = cetkica.transform;
        p.vrhCetkice = Objekat("VrhCetkice", p.cetkica).transform;

        p.pozicijaUsta = Objekat("PozicijaUsta", null).transform;
        p.pozicijaUsta.position = new Vector3(100.5f, -0.9f, -7f);
        for (int i = 0; i < zoneUsta.Length; i++)
        {
            // i % 3 picks the column, x 100, 100.5 or 101. The first three are the top row at y
            // -0.6, the rest the bottom row at -1.2. So i = 5, UstaKolDoleDesno, gets (101, -1.2,
            // -7).
            Kutija(zoneUsta[i], p.pozicijaUsta, new Vector3(100f + (i % 3) * 0.5f, i < 3 ? -0.6f : -1.2f, -7f), new Vector3(0.45f, 0.55f, 0.2f));
        }
        p.drzacPene = Objekat("DrzacPene", null).transform;
        // The foam holder has the mouth's x and y, with z 0.5 higher (-6.5 against -7).
        p.drzacPene.position = new Vector3(100.5f, -0.9f, -6.5f);

        // The prefab lies far from the scene, its collider off until a copy needs it.
        p.pena = Objekat("PenaPasta", null);
        p.pena.transform.position = new Vector3(-1000f, 0f, 0f);
        p.pena.AddComponent<CapsuleCollider>().enabled = false;

        return p;
    }

    static void GradiPranjeZuba()
    {
        NovaScena();
        KontrolaZvuka zvuci = Zvuci<KontrolaZvuka>("Zvuci");
        Pribor p = NapraviPribor();
        // A root achievement counter, not linked to anything here.
        Objekat<AchCounter>("brojacAchivement", null);

        GameObject pas = Objekat("PasPranjeZuba", null);
        KontrolaAnimacijaPranjeZuba animacije = pas.AddComponent<KontrolaAnimacijaPranjeZuba>();
        animacije.animatorPasPranjeZuba = pas.AddComponent<Animator>();
        animacije.kojiZvuk = zvuci;
        animacije.parentRukeZaTut = Objekat("RukeZaTut", pas.transform);
        animacije.ShareEkran = Ekran("ShareEkran", null);
        // The listening object is made under the dog. It holds the animations and they hold its
        // GameObject.
        slusanjeIsmaranje slusanje = Slusanje(pas.transform, animacije.animatorPasPranjeZuba, zvuci);
        slusanje.animacijePranjeZuba = animacije;
        animacije.ObjekatZaSlusanje = slusanje.gameObject;

        KontrolaPranjaZuba pranje = Objekat<KontrolaPranjaZuba>("KontrolaPranjaZuba", null);
        animacije.kontrolaPranjaZuba = pranje;
        // The teeth renderer is a child of the dog, not of the brushing controller.
        pranje.prljavstinaZubiSkinnedMeshRenderer = Objekat<SkinnedMeshRenderer>("Zubi", pas.transform);
        // Here energy is its own object. Both tutorials instead add KontrolaEnergijaTut to their
        // controller's own object.
        pranje.energije = Objekat<KontrolaEnergija>("KontrolaEnergija", null);
        pranje.kojiZvuk = zvuci;
        pranje.HudCamera = HudKamera;
        pranje.penaPasta = p.pena;
        pranje.animacijePranjeZuba = animacije;
        pranje.CetkicaCelaTransform = p.cetkica;
        pranje.vrhCetkice = p.vrhCetkice;
        pranje.pozicijaUsta = p.pozicijaUsta;
        pranje.drzacPene = p.drzacPene;
        pranje.efekatKadOpereZube = Objekat("EfekatKadOpereZube", null, false);
        pranje.Hand = Objekat("Hand", null, false);
        // Three coins, each made by Novcic with a Slika child.
        pranje.novcic = Novcic("Novcic");
        pranje.novcic2 = Novcic("Novcic2");
        pranje.novcic3 = Novcic("Novcic3");
        pranje.zvezdiceEfekat = Objekat("ZvezdiceEfekat", null);
        // Parked at x -1000, like the foam prefab.
        pranje.zvezdiceEfekat.transform.position = new Vector3(-1000f, 0f, 0f);

        PodesiPozadinePranjeZuba pozadine = Objekat<PodesiPozadinePranjeZuba>("Pozadine", null);
        pozadine.zidPranjeZuba = new Material();
        pozadine.plocicePranjeZuba = new Material();
        pozadine.PandaMatPranjeZuba = new Material();
        pozadine.sredinaOgledalo = Objekat("SredinaOgledalo", null);

        // The recorder gets the brushing animations; the shower scene sets its shower field
        // instead.
        EveryPlayKontrolaDrugeScene snimanje = Snimanje();
        snimanje.animacijePranjeZuba = animacije;
    }

    static void GradiTusiranje()
    {
        NovaScena();
        KontrolaZvuka zvuci = Zvuci<KontrolaZvuka>("Zvuci");
        GameObject tusiranje = Ekran("Tusiranje", null);
        // The shower screen is switched on directly, and the room, foam holder and dog are made
        // under it.
        tusiranje.SetActive(true);
        TusiranjeSoba soba = Objekat<TusiranjeSoba>("TusiranjeSoba", tusiranje.transform);
        soba.drzacPene = Objekat("DrzacPeneTusiranje", tusiranje.transform).transform;
        GameObject pasTus = Objekat("PasTusiranje", tusiranje.transform);
        KontrolaAnimacijaTusiranje tus = pasTus.AddComponent<KontrolaAnimacijaTusiranje>();
        tus.animatorPasTusiranje = pasTus.AddComponent<Animator>();
        tus.kojiZvuk = zvuci;
        tus.tusiranjeSoba = soba;
        tus.parentRukeZaTut = Objekat("RukeZaTutTusiranje", pasTus.transform);
        // Each scene makes its own ShareEkran.
        tus.ShareEkran = Ekran("ShareEkran", null);
        slusanjeIsmaranje slusanjeTus = Slusanje(pasTus.transform, tus.animatorPasTusiranje, zvuci);
        slusanjeTus.animacijeTusiranje = tus;
        tus.ObjekatZaSlusanje = slusanjeTus.gameObject;

        Snimanje().animacijeTusiranje = tus;
    }

    /// <summary>The record button of the brushing and the shower scenes.</summary>
    static EveryPlayKontrolaDrugeScene Snimanje()
    {
        // One record button with an Animator on it and one parser, all root objects.
        EveryPlayKontrolaDrugeScene snimanje = Objekat<EveryPlayKontrolaDrugeScene>("EveryPlayKontrolaDrugeScene", null);
        snimanje.recordDugmePranjeZuba = Dugme("RecordDugmePranjeZuba", null);
        snimanje.recordIcoPranjeZuba = snimanje.recordDugmePranjeZuba.AddComponent<Animator>();
        snimanje.xml = Objekat<xmlParserDrugeScene>("xmlParserDrugeScene", null);
        return snimanje;
    }

    static GameObject Novcic(string ime)
    {
        // A coin object made with false as the third argument, holding a Slika child.
        GameObject novcic = Objekat(ime, null, false);
        Objekat("Slika", novcic.transform);
        return novcic;
    }

    static void GradiIntro()
    {
        NovaScena();
        KontrolaZvuka zvuci = Zvuci<KontrolaZvuka>("Zvuci");
        Pribor p = NapraviPribor();
        GameObject pas = Objekat("PasTutorijal", null);
        KontrolaAnimacijaPranjeZubaTut animacije = pas.AddComponent<KontrolaAnimacijaPranjeZubaTut>();
        animacije.animatorPasPranjeZuba = pas.AddComponent<Animator>();
        animacije.kojiZvuk = zvuci;

        KontrolaPranjaZubaTut2 tutorijal = Objekat<KontrolaPranjaZubaTut2>("KontrolaPranjaZubaTut2", null);
        tutorijal.prljavstinaZubiSkinnedMeshRenderer = Objekat<SkinnedMeshRenderer>("Zubi", pas.transform);
        // The tutorial's energy component sits on the tutorial object itself.
        tutorijal.energije = tutorijal.gameObject.AddComponent<KontrolaEnergijaTut>();
        tutorijal.kojiZvuk = zvuci;
        tutorijal.efekatKadOpereZube = Objekat("EfekatKadOpereZube", null, false);
        tutorijal.HudCamera = HudKamera;
        tutorijal.penaPasta = p.pena;
        tutorijal.animacijePranjeZuba = animacije;
        tutorijal.CetkicaCelaTransform = p.cetkica;
        tutorijal.drzacPene = p.drzacPene;
        tutorijal.pozicijaUsta = p.pozicijaUsta;
        tutorijal.vrhCetkice = p.vrhCetkice;
        // A close button and two hand objects; the second hand is made with false as the third
        // argument.
        tutorijal.closeDugme = Dugme("CloseDugme", null);
        tutorijal.RukaTut = Objekat("RukaTut", null);
        tutorijal.RukaTut2 = Objekat("RukaTut2", null, false);
    }

    static void GradiTutorijalHrana()
    {
        NovaScena();
        KontrolaZvuka zvuci = Zvuci<KontrolaZvuka>("Zvuci");
        Pribor p = NapraviPribor();
        KontrolaPranjaZubaTut tutorijal = Objekat<KontrolaPranjaZubaTut>("KontrolaPranjaZubaTut", null);
        tutorijal.energije = tutorijal.gameObject.AddComponent<KontrolaEnergijaTut>();
        tutorijal.kojiZvuk = zvuci;
        tutorijal.HudCamera = HudKamera;
        // The tutorial's avatar is an Animator on an object named PasTutorijal, separate from the
        // mouth and food objects.
        tutorijal.avatarPanda = Objekat<Animator>("PasTutorijal", null);
        tutorijal.penaPasta = p.pena;
        tutorijal.efekatZubi = Objekat("EfekatZubi", null, false);
        tutorijal.CetkicaCelaTransform = p.cetkica;
        tutorijal.drzacPene = p.drzacPene;
        tutorijal.pozicijaUsta = p.pozicijaUsta;
        tutorijal.vrhCetkice = p.vrhCetkice;
        tutorijal.closeDugme = Dugme("CloseDugme", null);
        tutorijal.RukaTut = Objekat("RukaTut", null);
        tutorijal.RukaTut2 = Objekat("RukaTut2", null, false);

        // A food bit behind each mouth collider, where the foam of that part of the mouth lands.
        tutorijal.komadiciHraneGore = Objekat("KomadiciHraneGore", null).transform;
        tutorijal.komadiciHraneDole = Objekat("KomadiciHraneDole", null).transform;
        // Only the lower holder gets an Animator.
        tutorijal.avatarKomadiciDole = tutorijal.komadiciHraneDole.gameObject.AddComponent<Animator>();
        tutorijal.komadiciHrane = new GameObject[zoneUsta.Length];
        for (int i = 0; i < zoneUsta.Length; i++)
        {
            // Finds the mouth box by the name NapraviPribor gave it, so the loop follows the
            // zoneUsta order.
            Transform zona = p.pozicijaUsta.Find(zoneUsta[i]);
            // The first three bits go under the upper holder, the rest under the lower one. Each
            // bit sits 0.05 above its mouth box, and its z is the foam holder's -6.5 plus 0.35,
            // giving -6.15.
            BoxCollider komadic = Kutija("KomadicHrane" + i, i < 3 ? tutorijal.komadiciHraneGore : tutorijal.komadiciHraneDole,
                new Vector3(zona.position.x, zona.position.y + 0.05f, p.drzacPene.position.z + 0.35f), new Vector3(0.45f, 0.7f, 1f));
            komadic.isTrigger = true;
            // Each bit is a trigger and gets the foam holder.
            komadic.gameObject.AddComponent<KomadicHrane>().drzacPene = p.drzacPene;
            tutorijal.komadiciHrane[i] = komadic.gameObject;
        }
    }
}
