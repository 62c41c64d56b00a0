// The start: a console host that plays the game's scenes on the stand-in engine, one typed command a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the host program's part and no more: loads scene 0 as the engine would, then runs one
/// frame for each command (a wait as many as its time takes). The first-person controller is not
/// this project's code, so the host moves the player.
/// </summary>
public static class Pokretac
{
    static readonly string[] Tipke = { "Action", "Close", "Fire2", "Options" };

    public static void Main()
    {
        Pokreni(0);
        for (string naredba; (naredba = Console.ReadLine()) != null;)
        {
            if (Console.IsInputRedirected) Console.WriteLine("> " + naredba);
            Izvrsi(naredba);
        }
    }

    /// <summary>Registers the scenes and loads the one with that build index.</summary>
    public static void Pokreni(int scena)
    {
        GradnjaScena.Registriraj();
        SceneManager.LoadScene(scena);
        Engine.Frame();
    }

    public static void Izvrsi(string naredba)
    {
        string[] rijeci = naredba.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (rijeci.Length == 0) return;
        bool broj = float.TryParse(rijeci[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out float vrijednost);
        GameObject objekt = rijeci.Length > 1 ? GameObject.Find(rijeci[1]) : null;
        Transform igrac = Camera.main?.transform;
        switch (rijeci[0])
        {
            case "click" when rijeci.Length == 2 && Klikni(rijeci[1]):
                break;
            case "slide" when rijeci.Length == 3 && broj && objekt?.GetComponent<Slider>() is Slider slider:
                slider.value = vrijednost;
                break;
            case "look" when rijeci.Length == 3 && broj && objekt != null && igrac != null:
                // The player stands that far before the object's front face, facing it along +z.
                BoxCollider kutija = objekt.GetComponent<BoxCollider>();
                igrac.position = objekt.transform.position - new Vector3(0, 0, vrijednost + (kutija != null ? kutija.size.z / 2 : 0));
                break;
            case "press" when rijeci.Length == 2 && Tipke.Contains(rijeci[1]):
                Input.PressButton(rijeci[1]);
                break;
            case "enter" when rijeci.Length == 2 && objekt?.GetComponent<BoxCollider>() != null && igrac != null:
                igrac.position = objekt.transform.position;
                break;
            case "wait" when rijeci.Length == 2 && broj:
                for (double proslo = 0; proslo < vrijednost; proslo += Engine.Step) Engine.Frame();
                return;
            default:
                Console.WriteLine("unknown command or name: " + naredba);
                return;
        }
        Engine.Frame();
    }

    /// <summary>A UI button: the public method of that name on the scene's script that has it.</summary>
    static bool Klikni(string metoda)
    {
        foreach (MonoBehaviour skripta in Engine.Scripts())
        {
            MethodInfo gumb = skripta.GetType().GetMethod(metoda, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (gumb == null || gumb.GetParameters().Length > 0) continue;
            gumb.Invoke(skripta, BindingFlags.DoNotWrapExceptions, null, null, null);
            return true;
        }
        return false;
    }
}
