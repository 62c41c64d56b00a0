/*
 * Picks up a key: within 2 units, hovering sets Tekst to Pick up and shows it with Tipka, and
 * Action turns this collider off, hides Tipka, Tekst and Kljuc and sets Inventory.KljucOdUlaza,
 * which ZaklucanaVrataUlazna checks.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PokupiKljuc : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tekst;
    public GameObject Tipka;
    public GameObject Kljuc;
    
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
                Inventory.KljucOdUlaza = true;
            }

        }
    }
    private void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
        // Resets the label to Open door, because the door scripts here show Tekst without writing
        // its text.
        Tekst.GetComponent<TextMeshProUGUI>().text = "Open door";
    }
}
