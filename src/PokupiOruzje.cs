/*
 * Picks up a weapon: within 2 units, hovering sets Tekst to Pick up and shows it with Tipka, and
 * Action turns this collider off, hides the hints and sets Inventory.Oruzje.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PokupiOruzje : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tekst;
    public GameObject Tipka;
    public GameObject FakeOruzje;
    public GameObject PravoOruzje;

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
                // Picking up swaps objects: the scene copy FakeOruzje is hidden and PravoOruzje is
                // shown.
                FakeOruzje.SetActive(false);
                PravoOruzje.SetActive(true);
                Inventory.Oruzje = true;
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
