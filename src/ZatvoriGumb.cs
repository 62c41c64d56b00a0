/*
 * Reverses Kontrole.KontrolePokazi from a button: KontroleSakrij hides Tekst1, Tekst2, Slika and
 * GumbZatvori and shows Gumb1 to Gumb3 again.
 */
using UnityEngine;

public class ZatvoriGumb : MonoBehaviour
{
    public GameObject Tekst1;
    public GameObject Tekst2;
    public GameObject Slika;
    public GameObject GumbZatvori;
    public GameObject Gumb1;
    public GameObject Gumb2;
    public GameObject Gumb3;
    public void KontroleSakrij()
    {
        Tekst1.SetActive(false);
        Tekst2.SetActive(false);
        Slika.SetActive(false);
        GumbZatvori.SetActive(false);
        Gumb1.SetActive(true);
        Gumb2.SetActive(true);
        Gumb3.SetActive(true);
    }
}
