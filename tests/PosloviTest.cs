/*
 * Runs the game's scenes through scripted commands and checks the resulting objects, statics,
 * sounds, animations and active scene after each step. The constructor resets shared state and
 * loads a scene, then each test feeds command strings through Igraj into Pokretac.Izvrsi. The
 * small helpers read results back from scripts found by type or from scene objects found by name.
 * Timed checks bracket a threshold with a wait just short of it and one just past it.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// One test a job of shared/jobs.md (numbered as there), on the scenes that the start builds and
/// driven by the start's own commands; the branches a job rests on are checked in its test. The
/// scripts keep their state in statics, so each test sets them first; one class, so one at a time.
/// </summary>
public class PosloviTest
{
    /// <summary>
    /// xUnit builds a fresh instance per test, so this constructor runs before every test and is
    /// the only reset of the static game state.
    /// </summary>
    public PosloviTest()
    {
        Inventory.KljucOdUlaza = Inventory.KljucOdPodruma = Inventory.KljucOdTerase = Inventory.Oruzje = Inventory.Sipka = false;
        CudovisteKretanje.prati = true;
        CudovisteKretanje.NapadniTrigger = CudovisteKretanje.Mrtav = RadioZvuk.Svira = false;
        // Starting monster health of 40 is what the weapon test's arithmetic rests on: 8 hits of 5
        // bring it to exactly 0.
        LupiOruzjem.CudovisteZivoti = 40;
        Zivot.trenutnoZivota = 20;
        AudioListener.volume = 1;
        Cursor.lockState = CursorLockMode.Locked;
        // Every test starts in scene 1 unless it loads another scene itself, as the menu and
        // back-to-menu tests do.
        Pokretac.Pokreni(1);
    }

    /// <summary>
    /// Commands run strictly in the order given, so a "look" must come before the "press" that acts
    /// on what is looked at.
    /// </summary>
    static void Igraj(params string[] naredbe)
    {
        foreach (string naredba in naredbe) Pokretac.Izvrsi(naredba);
    }

    /// <summary>
    /// First throws when no running script has type T, so a lookup for a script the current scene
    /// lacks fails the test at once.
    /// </summary>
    static T Skripta<T>() => Engine.Scripts().OfType<T>().First();
    /// <summary>
    /// The tests read the interaction prompt through the kitchen-door script's references even when
    /// another object is targeted, so Tipka and Tekst serve as the prompt every interaction shows.
    /// </summary>
    static GameObject Tipka => Skripta<OtvoriKuhinjskaVrata>().Tipka;
    static GameObject Tekst => Skripta<OtvoriKuhinjskaVrata>().Tekst;
    static string Natpis => Tekst.GetComponent<TextMeshProUGUI>().text;
    /// <summary>
    /// GameObject.Find returns null for a missing or inactive name, so these helpers then fail with
    /// a null reference rather than returning false.
    /// </summary>
    static bool Upaljen(string ime) => GameObject.Find(ime).GetComponent<BoxCollider>().enabled;
    static bool Pokrece(string ime, string animacija) => GameObject.Find(ime).GetComponent<Animation>().IsPlaying(animacija);
    static bool Zvuci(string ime) => GameObject.Find(ime).GetComponent<AudioSource>().isPlaying;

    [Fact] // 1
    public void NovaIgra()
    {
        // The main menu is scene 0; reloading here replaces the scene 1 the constructor started.
        Pokretac.Pokreni(0);
        NovaIgra igra = Skripta<NovaIgra>();
        // After 1.9 s the screen is black but scene 0 is still active; the extra 0.1 s below
        // reaches 2.0 s, when the loading image shows and scene 1 is active.
        Igraj("click NovaIgraKlik", "wait 1.9");
        Assert.True(igra.ZacrniEkran.activeSelf);
        Assert.False(igra.LoadingSlika.activeSelf);
        Assert.Equal(0, SceneManager.activeScene);
        Igraj("wait 0.1");
        Assert.True(igra.LoadingSlika.activeSelf);
        Assert.Equal(1, SceneManager.activeScene);
    }

    [Fact] // 2
    public void KontroleGlavnogIzbornika()
    {
        Pokretac.Pokreni(0);
        Kontrole kontrole = Skripta<Kontrole>();
        Igraj("click KontrolePokazi");
        Assert.True(kontrole.Tekst1.activeSelf && kontrole.Slika.activeSelf && kontrole.GumbZatvori.activeSelf);
        Assert.False(kontrole.Gumb1.activeSelf || kontrole.Gumb3.activeSelf);
        Igraj("click KontroleSakrij");
        Assert.False(kontrole.Tekst2.activeSelf || kontrole.Slika.activeSelf || kontrole.GumbZatvori.activeSelf);
        Assert.True(kontrole.Gumb1.activeSelf && kontrole.Gumb2.activeSelf && kontrole.Gumb3.activeSelf);
    }

    [Fact] // 3
    public void OpcijeUIgri()
    {
        OtvoriOptionsIgrica opcije = Skripta<OtvoriOptionsIgrica>();
        Igraj("press Options");
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Assert.True(opcije.Gumb1.activeSelf && opcije.Gumb5.activeSelf && opcije.Slika.activeSelf);
        Igraj("click OptionsSakrij");
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.False(opcije.Gumb1.activeSelf || opcije.Gumb5.activeSelf || opcije.Slika.activeSelf);
    }

    [Fact] // 4
    public void KontroleUIgri()
    {
        OtvoriKontrole kontrole = Skripta<OtvoriKontrole>();
        Igraj("press Options", "click KontroleOtvori");
        Assert.True(kontrole.Tekst1.activeSelf && kontrole.Tekst2.activeSelf && kontrole.GumbZatvori.activeSelf);
        Assert.False(kontrole.Gumb1.activeSelf || kontrole.Gumb5.activeSelf);
        Igraj("click KontroleSakrij");
        Assert.False(kontrole.Tekst1.activeSelf || kontrole.GumbZatvori.activeSelf);
        Assert.True(kontrole.Gumb1.activeSelf && kontrole.Gumb5.activeSelf);
    }

    [Theory] // 5
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void NatragUGlavniIzbornik(int scena)
    {
        // Each game scene 1 to 3 is checked for its own menu button that returns to scene 0.
        Pokretac.Pokreni(scena);
        Igraj("click OtvoriMenu");
        Assert.Equal(0, SceneManager.activeScene);
    }

    [Fact] // 6
    public void Glasnoca()
    {
        Igraj("press Options", "slide Glasnoca 0.25");
        Assert.Equal(0.25f, AudioListener.volume);
    }

    [Fact] // 7
    public void Svjetlina()
    {
        Igraj("press Options", "slide Svjetlina 0.5");
        Assert.Equal(0.5f, Skripta<PromjenaSvjetline>().Osvjetljenje.intensity);
    }

    [Theory] // 8: within reach the prompt shows and Action opens; a little beyond, neither
    [InlineData("OtvoriKuhinjskaVrata", "KuhinjskaVrata", "AnimacijaOtvoriKuhinjskaVrata", 2)]
    [InlineData("OtvoriLijevaGaraznaVrata", "LijevaGaraznaVrata", "AnimacijaZaGaraznaVrataLijevo", 2)]
    [InlineData("OtvoriDesnaGaraznaVrata", "DesnaGaraznaVrata", "AnimacijaZaGaraznaVrataDesno", 2)]
    [InlineData("OtvoriUnutarnjaGaraznaVrata", "UnutarnjaGaraznaVrata", "AnimacijaZaUnutarnjaGaraznaVrata", 3)]
    public void OtvoriVrata(string skripta, string vrata, string animacija, float doseg)
    {
        // Looks 0.25 beyond reach first, for example 2.25 for a reach of 2; Invariant keeps the
        // decimal point regardless of culture so the command parses. Pressing Action there must
        // leave the collider on and the door still.
        Igraj(FormattableString.Invariant($"look {skripta} {doseg + 0.25f}"), "press Action");
        Assert.False(Tipka.activeSelf || Tekst.activeSelf);
        Assert.True(Upaljen(skripta));
        Assert.False(Pokrece(vrata, animacija));
        // At exactly the reach distance the prompt appears, and Action then turns off the trigger
        // collider and plays the opening animation.
        Igraj(FormattableString.Invariant($"look {skripta} {doseg}"));
        Assert.True(Tipka.activeSelf && Tekst.activeSelf);
        Igraj("press Action");
        Assert.False(Upaljen(skripta) || Tipka.activeSelf);
        Assert.True(Pokrece(vrata, animacija));
    }

    [Theory] // 9
    [InlineData("KuhinjskaVrata", "KuhinjskaVrata", "AnimacijaOtvoriKuhinjskaVrata", "AnimacijaZatvoriKuhinjskaVrata")]
    [InlineData("LijevaGaraznaVrata", "LijevaGaraznaVrata", "AnimacijaZaGaraznaVrataLijevo", "AnimacijaZaZatvaranjeGaraznaVrataLijevo")]
    [InlineData("DesnaGaraznaVrata", "DesnaGaraznaVrata", "AnimacijaZaGaraznaVrataDesno", "AnimacijaZaZatvaranjeGaraznaVrataD")]
    [InlineData("UnutarnjaGaraznaVrata", "UnutarnjaGaraznaVrata", "AnimacijaZaUnutarnjaGaraznaVrata", "AnimacijaZatvoriUnutarnjaGaraznaVrata")]
    [InlineData("TerasnaVrata", "KljucTerasnihVrata", "AnimacijaVrataOdTerase", "AnimacijaZatvoriVrataOdTerase")]
    public void ZatvoriVrata(string ime, string vrata, string otvaranje, string zatvaranje)
    {
        // The terrace key is given up front so the terrace door row opens like the others; that
        // row animates the object KljucTerasnihVrata.
        Inventory.KljucOdTerase = true;
        Igraj($"look Otvori{ime} 1", "press Action", "wait 1.2");
        Assert.Equal("Close door", Natpis);
        Assert.True(Tipka.activeSelf);
        // Close starts the closing animation and re-enables the trigger at once, but the prompt
        // text only switches back to "Open door" after a further 0.1 s.
        Igraj("press Close");
        Assert.True(Pokrece(vrata, zatvaranje));
        Assert.True(Upaljen("Otvori" + ime));
        Igraj("wait 0.1");
        Assert.Equal("Open door", Natpis);
        Igraj("press Action");
        Assert.True(Pokrece(vrata, otvaranje));
    }

    [Fact] // 10
    public void UlaznaVrataSKljucem()
    {
        // Without the key, Action plays the locked sound and disables the trigger for about a
        // second, after which it is enabled again.
        Igraj("look ZaklucanaVrataUlazna 2", "press Action");
        Assert.True(Zvuci("ZaklucanaVrataUlazna"));
        Assert.False(Upaljen("ZaklucanaVrataUlazna"));
        Igraj("wait 1");
        Assert.True(Upaljen("ZaklucanaVrataUlazna"));
        // Picking up the key sets the inventory flag and hides the key object, after which the
        // same door offers "Open door".
        Igraj("look PokupiKljuc 2");
        Assert.Equal("Pick up", Natpis);
        Igraj("press Action");
        Assert.True(Inventory.KljucOdUlaza);
        Assert.False(Skripta<PokupiKljuc>().Kljuc.activeSelf);
        Igraj("look ZaklucanaVrataUlazna 2");
        Assert.Equal("Open door", Natpis);
        Igraj("press Action", "wait 1.2");
        Assert.True(Pokrece("KljucUlaznihVrata", "AnimacijaUlaznaVrata"));
        Assert.False(Upaljen("ZaklucanaVrataUlazna"));
    }

    [Fact] // 11
    public void PodrumskaVrataSKljucem()
    {
        // The cellar door behaves like the entrance door: locked sound first, then it opens once
        // the cellar key is held.
        Igraj("look OtvoriUnutarnjaPodrumskaVrata 3", "press Action");
        Assert.True(Zvuci("OtvoriUnutarnjaPodrumskaVrata"));
        Igraj("wait 1", "look PokupiPodrumskiKljuc 2", "press Action");
        Assert.True(Inventory.KljucOdPodruma);
        Assert.False(Skripta<PokupiPodrumskiKljuc>().Kljuc.activeSelf);
        Igraj("look OtvoriUnutarnjaPodrumskaVrata 3", "press Action", "wait 1.2");
        Assert.True(Pokrece("KljucPodrumskihVrata", "AnimacijaZaUnutarnjaGaraznaVrata"));
        Assert.False(Upaljen("OtvoriUnutarnjaPodrumskaVrata"));
    }

    [Fact] // 12
    public void TerasnaVrataBezKljucaPaSKljucem()
    {
        OtvoriTerasnaVrata terasna = Skripta<OtvoriTerasnaVrata>();
        // Without the key the terrace door plays the locked sound, then after 1 s the monster
        // sound and image, and after 3 s more the image is hidden and both terrace triggers are
        // off.
        Igraj("look OtvoriTerasnaVrata 3", "press Action");
        Assert.True(terasna.ZakljucanaVrata.isPlaying);
        Igraj("wait 1");
        Assert.True(terasna.CudovisteAudio.isPlaying && terasna.Slika.activeSelf);
        Igraj("wait 3");
        Assert.False(terasna.Slika.activeSelf || Upaljen("OtvoriTerasnaVrata") || Upaljen("ZatvoriTerasnaVrata"));
        // Picking up the cellar key is what turns both terrace triggers back on in this test.
        Igraj("look PokupiPodrumskiKljuc 2", "press Action");
        Assert.True(Upaljen("OtvoriTerasnaVrata") && Upaljen("ZatvoriTerasnaVrata"));
        Igraj("look OtvoriTerasnaVrata 3", "press Action");
        Assert.True(Pokrece("KljucTerasnihVrata", "AnimacijaVrataOdTerase"));
    }

    [Fact] // 13
    public void Radio()
    {
        // The radio needs 0.2 s after Action before its sound and "Turn off" text are checked, and
        // 0.3 s after Close before it is silent.
        Igraj("look RadioZvuk 2", "press Action", "wait 0.2");
        Assert.True(Zvuci("RadioZvuk"));
        Assert.Equal("Turn off", Natpis);
        Igraj("press Close", "wait 0.3");
        Assert.False(Zvuci("RadioZvuk"));
    }

    [Fact] // 14
    public void SipkaRazbijaLetvu()
    {
        RazbijLetvu letva = Skripta<RazbijLetvu>();
        // Without the bar the board shows no prompt and its trigger stays on.
        Igraj("look RazbijLetvu 1", "press Action");
        Assert.False(Tipka.activeSelf);
        Assert.True(Upaljen("RazbijLetvu"));
        Igraj("look PokupiSipku 2", "press Action");
        Assert.True(Inventory.Sipka && letva.Sipka.activeSelf);
        Igraj("look RazbijLetvu 2");
        Assert.Equal("Break", Natpis);
        Igraj("press Action");
        Assert.True(Pokrece("PravaSipka", "AnimacijaSipka") && letva.LetvaAudio.isPlaying);
        // One second after breaking, the whole board and the held bar are hidden and the broken
        // halves and both door halves are shown.
        Igraj("wait 1");
        Assert.False(letva.Letva.activeSelf || letva.Sipka.activeSelf);
        Assert.True(letva.RazbijenaLetvaL.activeSelf && letva.RazbijenaLetvaD.activeSelf && letva.VrataD.activeSelf && letva.VrataL.activeSelf);
    }

    [Fact] // 15
    public void OruzjeUbijaCudoviste()
    {
        Igraj("look PokupiOruzje 2", "press Action");
        Assert.True(Inventory.Oruzje && Skripta<PokupiOruzje>().PravoOruzje.activeSelf);
        // Looking at the monster at distance 0 and firing takes 5 off its health, 40 to 35.
        Igraj("look Cudoviste 0", "press Fire2", "wait 0.5");
        Assert.True(Pokrece("PravoOruzje", "LupiOruzjem"));
        Assert.Equal(35, LupiOruzjem.CudovisteZivoti);
        // Firing while looking elsewhere plays no damage, so health stays 35.
        Igraj("look PokupiKljuc 2", "press Fire2", "wait 0.5");
        Assert.Equal(35, LupiOruzjem.CudovisteZivoti);
        Igraj("look Cudoviste 0");
        // Seven more hits, counted from 2 to 8, take 35 to 0 in steps of 5; the monster must still
        // be alive before each hit.
        for (int udarac = 2; udarac <= 8; udarac++)
        {
            Assert.False(CudovisteKretanje.Mrtav);
            Igraj("press Fire2", "wait 0.5");
        }
        Assert.Equal(0, LupiOruzjem.CudovisteZivoti);
        Assert.True(CudovisteKretanje.Mrtav);
    }

    [Fact] // 16
    public void CudovistePratiIUdara()
    {
        Transform cudoviste = GameObject.Find("Cudoviste").transform;
        float prije = (cudoviste.position - Camera.main.transform.position).magnitude;
        Igraj("wait 1");
        // Over one second the monster closes 2 units on the camera, checked to 3 decimal places,
        // and has not yet damaged the player.
        Assert.Equal(prije - 2, (cudoviste.position - Camera.main.transform.position).magnitude, 3);
        Assert.Equal(20, Zivot.trenutnoZivota);
        // After 15 s more it is attacking and health is somewhere between 1 and 19, mirrored by
        // the health slider.
        Igraj("wait 15");
        Assert.True(CudovisteKretanje.NapadniTrigger);
        Assert.InRange(Zivot.trenutnoZivota, 1, 19);
        Assert.Equal(Zivot.trenutnoZivota, Skripta<PokaziZivote>().Zivoti.value);
        Assert.Equal(1, SceneManager.activeScene);
        // Ten seconds later the scene switches to 2.
        Igraj("wait 10");
        Assert.Equal(2, SceneManager.activeScene);
    }

    [Fact] // 17
    public void Skrivanje()
    {
        Sakrijse skrovite = Skripta<Sakrijse>();
        Igraj("look Sakrijse 3");
        Assert.Equal("Hide", Natpis);
        // Hiding stops the chase, hides the first monster and shows an image; at 4.9 s the second
        // monster is still hidden, and at 5.0 s the image and trigger are off and the second and
        // third monsters appear.
        Igraj("press Close");
        Assert.False(CudovisteKretanje.prati || skrovite.Cudoviste.activeSelf);
        Assert.True(skrovite.Slika.activeSelf);
        Igraj("wait 4.9");
        Assert.False(skrovite.Cudoviste2.activeSelf);
        Igraj("wait 0.1");
        Assert.False(skrovite.Slika.activeSelf || Upaljen("Sakrijse"));
        Assert.True(skrovite.Cudoviste2.activeSelf && skrovite.Cudoviste3.activeSelf);
    }

    [Fact] // 18
    public void MakniCudoviste()
    {
        // Entering this trigger removes the monster, so Find returns null.
        Igraj("enter MakniCudoviste");
        Assert.Null(GameObject.Find("Cudoviste"));
    }

    [Fact] // 19
    public void KrajIgreNakonSmrtiCudovista()
    {
        GameObject crniEkran = Skripta<KrajIgre>().CrniEkran;
        // While the monster is alive, entering the end trigger leaves the black screen hidden
        // after 2 s.
        Igraj("enter KrajIgre", "wait 2");
        Assert.False(crniEkran.activeSelf);
        LupiOruzjem.CudovisteZivoti = 0;
        // With monster health set to 0 the same trigger marks the monster dead, blacks the screen
        // at 1.9 s and switches to scene 3 at 2.0 s.
        Igraj("look PokupiKljuc 2", "enter KrajIgre", "wait 1.9");
        Assert.True(CudovisteKretanje.Mrtav && crniEkran.activeSelf);
        Assert.Equal(1, SceneManager.activeScene);
        Igraj("wait 0.1");
        Assert.Equal(3, SceneManager.activeScene);
    }

    [Fact] // 20
    public void UdaljenostDoOnogaStoIgracGleda()
    {
        // The distance read back is the one the look command set, 1.5.
        Igraj("look OtvoriKuhinjskaVrata 1.5");
        Assert.Equal(1.5f, DistanceScript.TargetDistance);
        // After the door opens and 0.1 s passes, the measured distance is expected to grow to
        // 1.75.
        Igraj("press Action", "wait 0.1");
        Assert.Equal(1.75f, DistanceScript.TargetDistance);
    }
}
