/*
 * Opens a door: while the cursor is over this collider and DistanceScript.TargetDistance is at
 * most 3, Tipka and Tekst show, and an Action press hides them and plays the animation on Vrata.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;

public class OtvoriUnutarnjaGaraznaVrata : MonoBehaviour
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
        if (Udaljenost <= 3f)
        {
            Tipka.SetActive(true);
            Tekst.SetActive(true);
            if (Input.GetButtonDown("Action"))
            {
                // With the collider off, this object gets no more mouse events, so the door opens
                // only once from here.
                GetComponent<BoxCollider>().enabled = false;
                Tipka.SetActive(false);
                Tekst.SetActive(false);
                Vrata.GetComponent<Animation>().Play("AnimacijaZaUnutarnjaGaraznaVrata");
            }

        }
    }
    private void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
    }
}
