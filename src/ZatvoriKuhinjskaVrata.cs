/*
 * Shows a "Close door" prompt while the cursor is over this object and the distance is within 2
 * units, and on the "Close" button plays the door's closing animation. The trigger's BoxCollider
 * enabled flag is the state it checks: the prompt appears only while the collider is disabled, and
 * closing enables it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ZatvoriKuhinjskaVrata : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tipka, Tekst;
    public GameObject Vrata;
    public GameObject TriggerVrata;

    private void Update()
    {
        // Copied every frame from the static DistanceScript.TargetDistance, so OnMouseOver
        // compares against the latest value.
        Udaljenost = DistanceScript.TargetDistance;
    }

    void OnMouseOver()
    {
        if (Udaljenost <= 2f)
        {
            if (TriggerVrata.GetComponent<BoxCollider>().enabled == false)
            {
                Tekst.GetComponent<TextMeshProUGUI>().text = "Close door";
                Tipka.GetComponent<TextMeshProUGUI>().text = "[ C ]";
                Tipka.SetActive(true);
                Tekst.SetActive(true);

                // GetButtonDown is true only on the frame of the press, and OnMouseOver runs each
                // frame while hovered, so one press closes the door once.
                if (Input.GetButtonDown("Close"))
                {
                    Vrata.GetComponent<Animation>().Play("AnimacijaZatvoriKuhinjskaVrata");
                    TriggerVrata.GetComponent<BoxCollider>().enabled = true;
                }
            }
        }
    }

    void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
        // The shared labels are left with the open-door wording once the cursor leaves.
        Tekst.GetComponent<TextMeshProUGUI>().text = "Open door";
        Tipka.GetComponent<TextMeshProUGUI>().text = "[ E ]";
    }
}
