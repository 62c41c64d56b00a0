/*
 * Closes a door that has been opened: the Close door prompt with the [ C ] hint appears only
 * within 2 units and only while TriggerVrata's BoxCollider is off, and Close plays the closing
 * animation on Vrata and turns that collider back on.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class ZatvoriDesnaGaraznaVrata : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tipka;
    public GameObject Tekst;
    public GameObject Vrata;
    public GameObject TriggerVrata;

    private void Update()
    {
        Udaljenost = DistanceScript.TargetDistance;
    }
    private void OnMouseOver()
    {
         // The Otvori door scripts turn their own collider off when they open. If TriggerVrata
         // holds one of them, enabling its collider below hides this prompt and lets that door be
         // opened again.
         if (Udaljenost <= 2f && TriggerVrata.GetComponent<BoxCollider>().enabled == false)
         {
             Tekst.GetComponent<TextMeshProUGUI>().text = "Close door";
             Tipka.GetComponent<TextMeshProUGUI>().text = "[ C ]";
             Tipka.SetActive(true);
             Tekst.SetActive(true);
             if (Input.GetButtonDown("Close"))
             {
                Vrata.GetComponent<Animation>().Play("AnimacijaZaZatvaranjeGaraznaVrataD");
                TriggerVrata.GetComponent<BoxCollider>().enabled = true;

            }

        }
    }
    private void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
        Tekst.GetComponent<TextMeshProUGUI>().text = "Open door";
        // Restores the Open door label and the [ E ] hint, which the door scripts here show
        // without setting them.
        Tipka.GetComponent<TextMeshProUGUI>().text = "[ E ]";
    }
}
