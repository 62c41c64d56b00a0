/*
 * Reverses OtvoriKontrole.KontroleOtvori from a button: KontroleSakrij hides Tekst1, Tekst2 and
 * GumbZatvori and shows Gumb1 to Gumb5 again.
 */
using UnityEngine;

public class ZatvoriGumbIgra : MonoBehaviour
{
    public GameObject Tekst1;
    public GameObject Tekst2;
  
    public GameObject GumbZatvori;
    public GameObject Gumb1;
    public GameObject Gumb2;
    public GameObject Gumb3;
    public GameObject Gumb4;
    public GameObject Gumb5;
    public void KontroleSakrij()
    {
        Tekst1.SetActive(false);
        Tekst2.SetActive(false);
        GumbZatvori.SetActive(false);
        Gumb1.SetActive(true);
        Gumb2.SetActive(true);
        Gumb3.SetActive(true);
        Gumb4.SetActive(true);
        Gumb5.SetActive(true);
    }
}
