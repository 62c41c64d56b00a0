/*
 * Closes the terrace door the same way as the other close-door scripts, but with a 3-unit reach.
 * Hovering within range shows the prompt while the trigger's BoxCollider is disabled. Pressing
 * "Close" plays the terrace closing animation and enables that collider.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ZatvoriTerasnaVrata : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tipka, Tekst;
    public GameObject Vrata;
    public GameObject TriggerVrata;

    private void Update()
    {
        Udaljenost = DistanceScript.TargetDistance;
    }

    void OnMouseOver()
    {
        // A reach of 3 units here, so a distance of 2.5 shows the prompt, while the 2-unit doors
        // would not.
        if (Udaljenost <= 3f)
        {
            if (TriggerVrata.GetComponent<BoxCollider>().enabled == false)
            {
                Tekst.GetComponent<TextMeshProUGUI>().text = "Close door";
                Tipka.GetComponent<TextMeshProUGUI>().text = "[ C ]";
                Tipka.SetActive(true);
                Tekst.SetActive(true);

                if (Input.GetButtonDown("Close"))
                {
                    Vrata.GetComponent<Animation>().Play("AnimacijaZatvoriVrataOdTerase");
                    // Enabling the collider makes the check above fail from the next frame, which
                    // hides the offer to close again.
                    TriggerVrata.GetComponent<BoxCollider>().enabled = true;
                }
            }
        }
    }

    void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
        Tekst.GetComponent<TextMeshProUGUI>().text = "Open door";
        Tipka.GetComponent<TextMeshProUGUI>().text = "[ E ]";
    }
}
