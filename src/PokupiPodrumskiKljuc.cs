/*
 * Picks up a key that opens two doors: within 2 units, hovering sets Tekst to Pick up and shows it
 * with Tipka, and Action turns this collider off, hides the hints and Kljuc, and sets two
 * Inventory flags.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PokupiPodrumskiKljuc : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tekst;
    public GameObject Tipka;
    public GameObject Kljuc;
    public GameObject TerasnaVrataOtvori;
    public GameObject TerasnaVrataZatvori;

    private void Update()
    {
        Udaljenost = DistanceScript.TargetDistance;
    }
    private void OnMouseOver()
    {
        if (Udaljenost <= 2f)
        {

            Tekst.GetComponent<TextMeshProUGUI>().text = "Pick up";
            Tipka.SetActive(true);
            Tekst.SetActive(true);
            if (Input.GetButtonDown("Action"))
            {
                GetComponent<BoxCollider>().enabled = false;
                Tipka.SetActive(false);
                Tekst.SetActive(false);
                Kljuc.SetActive(false);
                // A single pickup sets both KljucOdPodruma and KljucOdTerase, so
                // OtvoriUnutarnjaPodrumskaVrata and OtvoriTerasnaVrata both take their key branch
                // afterwards.
                Inventory.KljucOdPodruma = true;
                Inventory.KljucOdTerase = true;
                // Turns these colliders back on, because OtvoriTerasnaVrata leaves its own
                // collider and the one on its TerasnaVrataZatvori off after an attempt without the
                // key.
                TerasnaVrataOtvori.GetComponent<BoxCollider>().enabled = true;
                TerasnaVrataZatvori.GetComponent<BoxCollider>().enabled = true;

            }
        }
    }
    private void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
        Tekst.GetComponent<TextMeshProUGUI>().text = "Open door";
    }
}
