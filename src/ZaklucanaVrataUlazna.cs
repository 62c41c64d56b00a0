/*
 * Handles the door that depends on Inventory.KljucOdUlaza, which PokupiKljuc sets. Within 2 units,
 * hovering shows Tipka and Tekst, and Action turns this collider off and runs Osvjezi. Without the
 * key, a locked sound plays and the collider comes back on after one second. With the key, the
 * animation on KljucUlaznihVrata plays and the collider stays off.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ZaklucanaVrataUlazna : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tekst;
    public GameObject Tipka;
    public AudioSource ZakljucanaVrata;
    public GameObject KljucUlaznihVrata;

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
                GetComponent<BoxCollider>().enabled = false;
                Tipka.SetActive(false);
                Tekst.SetActive(false);
                StartCoroutine(Osvjezi());
            }

        }
    }
    private void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
    }

   

    private IEnumerator Osvjezi()
    {
        if(Inventory.KljucOdUlaza == false)
        {
            ZakljucanaVrata.Play();
            yield return new WaitForSeconds(1f);
            // Re-enabling the collider brings the hover prompt back, so the player can try again
            // after the locked sound.
            GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            KljucUlaznihVrata.GetComponent<Animation>().Play("AnimacijaUlaznaVrata");
            yield return new WaitForSeconds(1.1f);
            // The collider is already off from OnMouseOver; it is set off again after the 1.1
            // second wait.
            GetComponent<BoxCollider>().enabled = false;
        }
    }
}
