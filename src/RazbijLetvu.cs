/*
 * Breaks a plank once Inventory.Sipka is set by PokupiSipku. Within 2 units, hovering shows Break,
 * and Action turns this collider off and runs Osvjezi. Osvjezi plays AnimacijaSipka on Sipka along
 * with LetvaAudio. One second later it hides Sipka and Letva and shows both broken pieces and
 * VrataD and VrataL.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class RazbijLetvu : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tekst;
    public GameObject Tipka;
    public GameObject Letva;
    public GameObject RazbijenaLetvaL;
    public GameObject RazbijenaLetvaD;
    public GameObject Sipka;
    public GameObject VrataD;
    public GameObject VrataL;
    public AudioSource LetvaAudio;

    private void Update()
    {
        Udaljenost = DistanceScript.TargetDistance;
    }
    private void OnMouseOver()
    {
        if (Udaljenost <= 2f)
        {

            // Without the bar, no prompt appears and Action does nothing, but the collider stays
            // on, so the plank can still be broken after the pickup.
            if (Inventory.Sipka == true)
            {
                Tekst.GetComponent<TextMeshProUGUI>().text = "Break";
                Tipka.SetActive(true);
                Tekst.SetActive(true);
                if (Input.GetButtonDown("Action"))
                {
                    GetComponent<BoxCollider>().enabled = false;
                    Tipka.SetActive(false);
                    Tekst.SetActive(false);
                    StartCoroutine(Osvjezi());
                }
            }

        }
    }
    private void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
        Tekst.GetComponent<TextMeshProUGUI>().text = "Open door";
    }

    private IEnumerator Osvjezi()
    {
        Sipka.GetComponent<Animation>().Play("AnimacijaSipka");
        LetvaAudio.Play();
        // The objects are swapped one second after the animation and the sound begin.
        yield return new WaitForSeconds(1f);
        Sipka.SetActive(false);
        Letva.SetActive(false);
        RazbijenaLetvaL.SetActive(true);
        RazbijenaLetvaD.SetActive(true);
        VrataD.SetActive(true);
        VrataL.SetActive(true);
    }
}
