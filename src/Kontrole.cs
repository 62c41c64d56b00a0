/*
 * Toggles a UI panel from a button: KontrolePokazi shows Tekst1, Tekst2, Slika and GumbZatvori and
 * hides Gumb1 to Gumb3, and ZatvoriGumb.KontroleSakrij reverses exactly these changes.
 */
using UnityEngine;

public class Kontrole : MonoBehaviour
{

    public GameObject Tekst1;
    public GameObject Tekst2;
    public GameObject Slika;
    public GameObject GumbZatvori;
    public GameObject Gumb1;
    public GameObject Gumb2;
    public GameObject Gumb3;
    public void KontrolePokazi()
    {
        Tekst1.SetActive(true);
        Tekst2.SetActive(true);
        Slika.SetActive(true);
        GumbZatvori.SetActive(true);
        Gumb1.SetActive(false);
        Gumb2.SetActive(false);
        Gumb3.SetActive(false);
    }
}
