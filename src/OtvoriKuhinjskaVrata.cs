/*
 * Opens a door: while the cursor is over this collider within 2 units, as read from
 * DistanceScript.TargetDistance, Tipka and Tekst show, and Action hides them and plays the
 * animation on Vrata.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class OtvoriKuhinjskaVrata : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tipka;
    public GameObject Tekst;
    public GameObject Vrata;
   
    private void Update()
    {
        Udaljenost = DistanceScript.TargetDistance;
    }
    private void OnMouseOver()
    {
        if (Udaljenost <= 2f)
        {
            Tipka.SetActive(true);
            Tekst.SetActive(true);
            if (Input.GetButtonDown("Action"))
            {
                // With the collider off, this object gets no more mouse events, so the door opens
                // only once.
                GetComponent<BoxCollider>().enabled = false;
                Tipka.SetActive(false);
                Tekst.SetActive(false);
                Vrata.GetComponent<Animation>().Play("AnimacijaOtvoriKuhinjskaVrata");
            }
        }
    }
    private void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
    }
}
