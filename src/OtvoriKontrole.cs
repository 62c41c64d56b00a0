/*
 * Opens a controls panel from a button: KontroleOtvori shows Tekst1, Tekst2 and GumbZatvori and
 * hides Gumb1 to Gumb5, and ZatvoriGumbIgra.KontroleSakrij undoes exactly these changes.
 */
using UnityEngine;

public class OtvoriKontrole : MonoBehaviour
{
    public GameObject Tekst1;
    public GameObject Tekst2;
    public GameObject GumbZatvori;
    public GameObject Gumb1;
    public GameObject Gumb2;
    public GameObject Gumb3;
    public GameObject Gumb4;
    public GameObject Gumb5;
    public void KontroleOtvori()
    {
        Tekst1.SetActive(true);
        Tekst2.SetActive(true);
        GumbZatvori.SetActive(true);
        Gumb1.SetActive(false);
        Gumb2.SetActive(false);
        Gumb3.SetActive(false);
        Gumb4.SetActive(false);
        Gumb5.SetActive(false);
    }
}
