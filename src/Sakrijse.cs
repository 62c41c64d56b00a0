/*
 * Lets the player hide. Within 3 units, hovering shows Hide with the [ C ] key hint, and pressing
 * Close runs Osvjezi. Osvjezi shows Slika, clears CudovisteKretanje.prati, deactivates Cudoviste
 * and stops KlikerZvuk. After five seconds it hides Slika, turns this collider off and activates
 * Cudoviste2 and Cudoviste3.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Sakrijse : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tipka;
    public GameObject Tekst;
    public GameObject Slika;
    public GameObject Cudoviste;
    public GameObject Kontroler;
    public AudioSource KlikerZvuk;
    public GameObject Cudoviste2;
    public GameObject Cudoviste3;

    private void Update()
    {
        Udaljenost = DistanceScript.TargetDistance;
    }
    private void OnMouseOver()
    {
        if (Udaljenost <= 3f)
        {
            Tekst.GetComponent<TextMeshProUGUI>().text = "Hide";
            Tipka.GetComponent<TextMeshProUGUI>().text = "[ C ]";
            Tipka.SetActive(true);
            Tekst.SetActive(true);
            if (Input.GetButtonDown("Close"))
            {
                StartCoroutine(Osvjezi());
            }
        }
    }
    private IEnumerator Osvjezi()
    {
        Slika.SetActive(true);
        CudovisteKretanje.prati = false;
        Cudoviste.SetActive(false);
        KlikerZvuk.Stop();
        // The player stays hidden behind Slika for these five seconds before the second pair of
        // Cudoviste objects appears.
        yield return new WaitForSeconds(5f);
        Slika.SetActive(false);
        GetComponent<BoxCollider>().enabled = false;
        Cudoviste2.SetActive(true);
        Cudoviste3.SetActive(true);
    }
    private void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
        Tekst.GetComponent<TextMeshProUGUI>().text = "Open door";
        // Restores the Open door label and the [ E ] hint, which other scripts here show without
        // setting them.
        Tipka.GetComponent<TextMeshProUGUI>().text = "[ E ]";
    }
}
