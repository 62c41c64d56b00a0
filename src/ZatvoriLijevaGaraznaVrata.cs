/*
 * Handles closing the left garage door. While the cursor hovers and the distance is at most 2
 * units, it shows a "Close door" prompt. Pressing "Close" plays the closing animation and enables
 * the trigger's BoxCollider, and that flag gates the prompt.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class ZatvoriLijevaGaraznaVrata : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tipka, Tekst;
    public GameObject Vrata;
    public GameObject TriggerVrata;

    private void Update()
    {
        // Refreshed each frame from DistanceScript.TargetDistance, so the hover check uses a fresh
        // distance.
        Udaljenost = DistanceScript.TargetDistance;
    }

    void OnMouseOver()
    {
        if (Udaljenost <= 2f)
        {
            // A disabled trigger collider is the only case where closing is offered; once closed,
            // the prompt stays hidden.
            if (TriggerVrata.GetComponent<BoxCollider>().enabled == false)
            {
                Tekst.GetComponent<TextMeshProUGUI>().text = "Close door";
                Tipka.GetComponent<TextMeshProUGUI>().text = "[ C ]";
                Tipka.SetActive(true);
                Tekst.SetActive(true);

                if (Input.GetButtonDown("Close"))
                {
                    Vrata.GetComponent<Animation>().Play("AnimacijaZaZatvaranjeGaraznaVrataLijevo");
                    TriggerVrata.GetComponent<BoxCollider>().enabled = true;
                }
            }
        }
    }

    void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
        // Restores the open-door text and key hint on the shared labels after hiding them.
        Tekst.GetComponent<TextMeshProUGUI>().text = "Open door";
        Tipka.GetComponent<TextMeshProUGUI>().text = "[ E ]";
    }
}
