// The start's scenes: the four scenes of the build, made in code from the game's own scripts.
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// What the Unity editor's scenes would hold: blank objects named after the fields that take them,
/// the components the scripts ask of them, and the scripts' public fields wired. Everything the
/// player can face stands in one row along x, facing the player along +z.
/// </summary>
public static class GradnjaScena
{
    /// <summary>
    /// X position of the last prompt placed in the row; Upit adds 4 before placing, so the first
    /// prompt stands at x = 4.
    /// </summary>
    static float red;
    /// <summary>
    /// The shared key and action labels; Upit copies them into every prompt, so both must exist
    /// before the first Upit call.
    /// </summary>
    static GameObject tipka, tekst;

    public static void Registriraj()
    {
        // The keys are the build indices that SceneManager.LoadScene receives; LoadPending looks
        // up the builder by index.
        SceneManager.builders[0] = GlavniIzbornik;
        SceneManager.builders[1] = Kuca;
        // The death screen and the end screen hold only the way back to the main menu.
        SceneManager.builders[2] = Izbornik;
        SceneManager.builders[3] = Izbornik;
    }

    static void GlavniIzbornik()
    {
        // The builders run while Engine.building is set, so the shown and hidden messages of the
        // build are not printed. Scripts get their Start and Update in the order they were added
        // here.
        GameObject izbornik = Objekt("GlavniIzbornik");
        NovaIgra novaIgra = izbornik.AddComponent<NovaIgra>();
        novaIgra.ZacrniEkran = Objekt("ZacrniEkran", false);
        novaIgra.LoadingSlika = Objekt("LoadingSlika", false);
        GameObject tekst1 = Objekt("Tekst1", false), tekst2 = Objekt("Tekst2", false), slika = Objekt("Slika", false);
        GameObject gumbZatvori = Objekt("GumbZatvori", false), gumb1 = Objekt("Gumb1"), gumb2 = Objekt("Gumb2"), gumb3 = Objekt("Gumb3");
        Kontrole kontrole = izbornik.AddComponent<Kontrole>();
        // Kontrole and ZatvoriGumb receive the very same objects, so both act on one set of
        // panels.
        kontrole.Tekst1 = tekst1; kontrole.Tekst2 = tekst2; kontrole.Slika = slika; kontrole.GumbZatvori = gumbZatvori;
        kontrole.Gumb1 = gumb1; kontrole.Gumb2 = gumb2; kontrole.Gumb3 = gumb3;
        ZatvoriGumb zatvori = izbornik.AddComponent<ZatvoriGumb>();
        zatvori.Tekst1 = tekst1; zatvori.Tekst2 = tekst2; zatvori.Slika = slika; zatvori.GumbZatvori = gumbZatvori;
        zatvori.Gumb1 = gumb1; zatvori.Gumb2 = gumb2; zatvori.Gumb3 = gumb3;
    }

    static void Izbornik() => Objekt("Izbornik").AddComponent<OtvoriMainMenu>();

    static void Kuca()
    {
        // red is static: without this reset, loading the house again would shift the whole row
        // further along x.
        red = 0;
        // The player comes first, so that DistanceScript's Update runs before the prompts copy its distance.
        GameObject igrac = Objekt("Igrac");
        // The player faces +z by default and the row stands at z = 0, so every prompt lies
        // straight ahead.
        igrac.transform.position = new Vector3(0, 0, -4);
        // The camera makes this object Camera.main, whose forward ray drives both DistanceScript
        // and the mouse hover.
        igrac.AddComponent<Camera>();
        igrac.AddComponent<DistanceScript>();
        // A solid box, so that the monster's trigger and the end triggers can register the player
        // overlapping them.
        igrac.AddComponent<BoxCollider>().size = new Vector3(0.5f, 2, 0.5f);
        igrac.AddComponent<Zivot>();
        igrac.AddComponent<PokaziZivote>().Zivoti = Objekt("Zivoti").AddComponent<Slider>();
        // The menu objects have no colliders, so they never block the ray toward the row.
        Opcije();

        tipka = Oznaka("Tipka", "[ E ]");
        tekst = Oznaka("Tekst", "Open door");
        GameObject cudoviste = Objekt("Cudoviste");
        // The monster starts off the row at about 30.5 units from the player at (0, 0, -4). At
        // Brzina 2 it moves 2/32 = 0.0625 per frame, so a player standing still is reached in
        // roughly 15 seconds.
        cudoviste.transform.position = new Vector3(28, 0, -16);
        BoxCollider doseg = cudoviste.AddComponent<BoxCollider>();
        // As a trigger it is passed through by raycasts and only reports overlaps.
        doseg.isTrigger = true;
        doseg.size = new Vector3(2, 2, 2);
        // One sound source is handed to the monster's scripts, the terrace door and the hiding
        // spot.
        AudioSource cudovisteAudio = cudoviste.AddComponent<AudioSource>();
        cudoviste.AddComponent<CudovisteKretanje>().Igrac = igrac;

        // Each door takes one place in the row: kitchen at x 4, left garage at 8, right garage at
        // 12, inner garage at 16. The terrace door follows at 20, then the front door at 24 and
        // the cellar door at 28.
        Vrata<OtvoriKuhinjskaVrata, ZatvoriKuhinjskaVrata>("KuhinjskaVrata");
        Vrata<OtvoriLijevaGaraznaVrata, ZatvoriLijevaGaraznaVrata>("LijevaGaraznaVrata");
        Vrata<OtvoriDesnaGaraznaVrata, ZatvoriDesnaGaraznaVrata>("DesnaGaraznaVrata");
        Vrata<OtvoriUnutarnjaGaraznaVrata, ZatvoriUnutarnjaGaraznaVrata>("UnutarnjaGaraznaVrata");
        OtvoriTerasnaVrata otvoriTerasna = Upit<OtvoriTerasnaVrata>();
        ZatvoriTerasnaVrata zatvoriTerasna = Upit<ZatvoriTerasnaVrata>(true);
        otvoriTerasna.ZakljucanaVrata = Zvuk(otvoriTerasna);
        // One animated object is the terrace key field of the opening script and the door of the
        // closing one.
        otvoriTerasna.KljucTerasnihVrata = zatvoriTerasna.Vrata = Pomicno("KljucTerasnihVrata");
        otvoriTerasna.Cudoviste = cudoviste;
        otvoriTerasna.Slika = Objekt("SlikaCudovista", false);
        otvoriTerasna.CudovisteAudio = cudovisteAudio;
        // Each terrace script is given the other's object.
        otvoriTerasna.TerasnaVrataZatvori = zatvoriTerasna.gameObject;
        zatvoriTerasna.TriggerVrata = otvoriTerasna.gameObject;
        ZaklucanaVrataUlazna ulazna = Upit<ZaklucanaVrataUlazna>();
        ulazna.ZakljucanaVrata = Zvuk(ulazna);
        ulazna.KljucUlaznihVrata = Pomicno("KljucUlaznihVrata");
        OtvoriUnutarnjaPodrumskaVrata podrumska = Upit<OtvoriUnutarnjaPodrumskaVrata>();
        podrumska.ZakljucanaVrata = Zvuk(podrumska);
        podrumska.KljucPodrumskihVrata = Pomicno("KljucPodrumskihVrata");

        Upit<PokupiKljuc>().Kljuc = Objekt("Kljuc");
        PokupiPodrumskiKljuc podrumskiKljuc = Upit<PokupiPodrumskiKljuc>();
        podrumskiKljuc.Kljuc = Objekt("PodrumskiKljuc");
        podrumskiKljuc.TerasnaVrataOtvori = otvoriTerasna.gameObject;
        podrumskiKljuc.TerasnaVrataZatvori = zatvoriTerasna.gameObject;
        PokupiSipku sipka = Upit<PokupiSipku>();
        sipka.FakeSipka = Objekt("FakeSipka");
        sipka.PravaSipka = Pomicno("PravaSipka", false);
        PokupiOruzje oruzje = Upit<PokupiOruzje>();
        oruzje.FakeOruzje = Objekt("FakeOruzje");
        oruzje.PravoOruzje = Pomicno("PravoOruzje", false);
        // The weapon object starts hidden and has no collider. Its scripts get messages only while
        // it is shown.
        LupiOruzjem lupi = oruzje.PravoOruzje.AddComponent<LupiOruzjem>();
        lupi.ZvukPalice = Zvuk(lupi);

        RazbijLetvu letva = Upit<RazbijLetvu>();
        letva.Letva = Objekt("Letva");
        letva.RazbijenaLetvaL = Objekt("RazbijenaLetvaL", false);
        letva.RazbijenaLetvaD = Objekt("RazbijenaLetvaD", false);
        letva.Sipka = sipka.PravaSipka;
        letva.VrataD = Objekt("VrataD", false);
        letva.VrataL = Objekt("VrataL", false);
        letva.LetvaAudio = Zvuk(letva);
        RadioZvuk radio = Upit<RadioZvuk>();
        radio.Pjesma = Zvuk(radio);
        Sakrijse skrovite = Upit<Sakrijse>();
        skrovite.Slika = Objekt("SlikaSkrovista", false);
        skrovite.Cudoviste = cudoviste;
        skrovite.Kontroler = igrac;
        skrovite.KlikerZvuk = cudovisteAudio;
        skrovite.Cudoviste2 = Objekt("Cudoviste2", false);
        skrovite.Cudoviste3 = Objekt("Cudoviste3", false);

        // x 0 and x 10 at z 30 keep both volumes far behind the row and the monster's start.
        Okidac<MakniCudoviste>(0).Cudoviste = cudoviste;
        Okidac<KrajIgre>(10).CrniEkran = Objekt("CrniEkran", false);
    }

    /// <summary>The in-game menu: Gumb4 and Gumb5 are the volume and brightness sliders.</summary>
    static void Opcije()
    {
        GameObject opcije = Objekt("Opcije");
        // These objects start hidden, and GameObject.Find returns only active objects. A host
        // command such as slide Glasnoca 0.5 therefore finds nothing until the menu shows the
        // slider.
        GameObject slika = Objekt("Slika", false), tekst1 = Objekt("Tekst1", false), tekst2 = Objekt("Tekst2", false);
        GameObject gumbZatvori = Objekt("GumbZatvori", false), gumb1 = Objekt("Gumb1", false), gumb2 = Objekt("Gumb2", false);
        GameObject gumb3 = Objekt("Gumb3", false), gumb4 = Objekt("Glasnoca", false), gumb5 = Objekt("Svjetlina", false);
        OtvoriOptionsIgrica otvori = opcije.AddComponent<OtvoriOptionsIgrica>();
        otvori.Gumb1 = gumb1; otvori.Gumb2 = gumb2; otvori.Gumb3 = gumb3; otvori.Gumb4 = gumb4; otvori.Gumb5 = gumb5; otvori.Slika = slika;
        ReturnGumbIgra povratak = opcije.AddComponent<ReturnGumbIgra>();
        povratak.Gumb1 = gumb1; povratak.Gumb2 = gumb2; povratak.Gumb3 = gumb3; povratak.Gumb4 = gumb4; povratak.Gumb5 = gumb5; povratak.Slika = slika;
        OtvoriKontrole kontrole = opcije.AddComponent<OtvoriKontrole>();
        kontrole.Tekst1 = tekst1; kontrole.Tekst2 = tekst2; kontrole.GumbZatvori = gumbZatvori;
        kontrole.Gumb1 = gumb1; kontrole.Gumb2 = gumb2; kontrole.Gumb3 = gumb3; kontrole.Gumb4 = gumb4; kontrole.Gumb5 = gumb5;
        ZatvoriGumbIgra zatvori = opcije.AddComponent<ZatvoriGumbIgra>();
        zatvori.Tekst1 = tekst1; zatvori.Tekst2 = tekst2; zatvori.GumbZatvori = gumbZatvori;
        zatvori.Gumb1 = gumb1; zatvori.Gumb2 = gumb2; zatvori.Gumb3 = gumb3; zatvori.Gumb4 = gumb4; zatvori.Gumb5 = gumb5;
        opcije.AddComponent<OtvoriMainMenu>();
        PromjenaGlasnoce glasnoca = opcije.AddComponent<PromjenaGlasnoce>();
        glasnoca.Glasnoca = gumb4.AddComponent<Slider>();
        // The slider calls this only when its clamped value changes. It starts at 0 within the
        // range 0 to 1, so slide Glasnoca 1.5 sets 1 and calls it once.
        glasnoca.Glasnoca.onValueChanged = glasnoca.PromjeniGlasnocu;
        PromjenaSvjetline svjetlina = opcije.AddComponent<PromjenaSvjetline>();
        svjetlina.Svjetlina = gumb5.AddComponent<Slider>();
        // The light's intensity starts at 1.
        svjetlina.Osvjetljenje = Objekt("Osvjetljenje").AddComponent<Light>();
        svjetlina.Svjetlina.onValueChanged = svjetlina.PromjeniSvjetlinu;
    }

    static GameObject Objekt(string ime, bool vidljiv = true)
    {
        // Every new object joins the loaded scene's list at once. A hidden one is skipped by Find,
        // raycasts, triggers and script messages.
        GameObject objekt = new GameObject(ime);
        objekt.SetActive(vidljiv);
        return objekt;
    }

    static GameObject Oznaka(string ime, string natpis)
    {
        GameObject oznaka = Objekt(ime, false);
        // The text is set during the build, so it is not printed.
        oznaka.AddComponent<TextMeshProUGUI>().text = natpis;
        return oznaka;
    }

    /// <summary>An object that plays animations: a door, the held bar, the held weapon.</summary>
    static GameObject Pomicno(string ime, bool vidljiv = true)
    {
        GameObject objekt = Objekt(ime, vidljiv);
        // Scripts play their animations on the Animation component added here.
        objekt.AddComponent<Animation>();
        return objekt;
    }

    /// <summary>
    /// The sound is added to the script's own object, so its messages carry that object's name.
    /// </summary>
    static AudioSource Zvuk(Component na) => na.gameObject.AddComponent<AudioSource>();

    /// <summary>
    /// A prompt script on its own box in the row, named after it and wired to the shared labels;
    /// iza puts the box just behind the last one instead of at the next place.
    /// </summary>
    static T Upit<T>(bool iza = false) where T : MonoBehaviour, new()
    {
        // Named after the script type, so host commands address a prompt by class name.
        GameObject predmet = Objekt(typeof(T).Name);
        if (!iza) red += 4;
        // Boxes are 0.25 deep, so a front box spans z -0.125 to 0.125 and one placed behind spans
        // 0.125 to 0.375. For example, look OtvoriKuhinjskaVrata 2 puts the player at (4, 0,
        // -2.125), and the ray hits at distance 2.
        predmet.transform.position = new Vector3(red, 0, iza ? 0.25f : 0);
        predmet.AddComponent<BoxCollider>().size = new Vector3(1, 2, 0.25f);
        T skripta = predmet.AddComponent<T>();
        // The prompt types share no base that declares Tipka and Tekst, so the fields are set by
        // name at run time. A type without them throws a RuntimeBinderException.
        dynamic polja = skripta;
        polja.Tipka = tipka;
        polja.Tekst = tekst;
        return skripta;
    }

    /// <summary>A door with the script that opens it and, just behind, the one that closes it again.</summary>
    static void Vrata<TOtvori, TZatvori>(string ime) where TOtvori : MonoBehaviour, new() where TZatvori : MonoBehaviour, new()
    {
        // The opening box is the nearer one, so the ray hits it while it is active. The closing
        // box is hit only when the opening object is hidden or its collider is disabled.
        dynamic otvori = Upit<TOtvori>(), zatvori = Upit<TZatvori>(true);
        otvori.Vrata = zatvori.Vrata = Pomicno(ime);
        // The closing script is given the opening script's object.
        zatvori.TriggerVrata = otvori.gameObject;
    }

    /// <summary>A trigger volume behind the row, out of the monster's way.</summary>
    static T Okidac<T>(float x) where T : MonoBehaviour, new()
    {
        GameObject okidac = Objekt(typeof(T).Name);
        // The host's enter command moves the player to this centre, inside the 4-unit box.
        okidac.transform.position = new Vector3(x, 0, 30);
        BoxCollider volumen = okidac.AddComponent<BoxCollider>();
        volumen.isTrigger = true;
        volumen.size = new Vector3(4, 4, 4);
        return okidac.AddComponent<T>();
    }
}
