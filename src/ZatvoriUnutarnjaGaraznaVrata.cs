/*
 * Closes the inner garage door. With the cursor over it and the distance at most 3 units, it
 * offers "[ C ] Close door" while the trigger's BoxCollider is disabled. A "Close" press plays the
 * closing animation and then enables the collider.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ZatvoriUnutarnjaGaraznaVrata : MonoBehaviour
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
        // Inclusive limit: exactly 3.0 still counts as in reach.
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
                    Vrata.GetComponent<Animation>().Play("AnimacijaZatvoriUnutarnjaGaraznaVrata");
                    // The collider flag is set right after the animation starts; the code does not
                    // wait for the animation to finish.
                    TriggerVrata.GetComponent<BoxCollider>().enabled = true;
                }
            }
        }
    }

    void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
        // Hides both labels, then resets their text to the open-door prompt.
        Tekst.GetComponent<TextMeshProUGUI>().text = "Open door";
        Tipka.GetComponent<TextMeshProUGUI>().text = "[ E ]";
    }
}
