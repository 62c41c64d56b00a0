/*
 * Handles a door that depends on Inventory.KljucOdPodruma, which PokupiPodrumskiKljuc sets. Within
 * 3 units, hovering shows Tipka and Tekst, and Action turns this collider off and runs Osvjezi.
 * Without the key, a locked sound plays and the collider comes back on after one second, so the
 * player can try again. With the key, the animation on KljucPodrumskihVrata plays and the collider
 * stays off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

using TMPro;
using UnityEngine.UI;

public class OtvoriUnutarnjaPodrumskaVrata : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tipka;
    public GameObject Tekst;
    public AudioSource ZakljucanaVrata;
    public GameObject KljucPodrumskihVrata;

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
        if (Inventory.KljucOdPodruma == false)
        {
            ZakljucanaVrata.Play();
            yield return new WaitForSeconds(1f);
            // Re-enabling the collider is what restores the hover prompt after a failed attempt;
            // OnMouseOver disabled it.
            GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            KljucPodrumskihVrata.GetComponent<Animation>().Play("AnimacijaZaUnutarnjaGaraznaVrata");
            yield return new WaitForSeconds(1.1f);
            // The collider is already off from OnMouseOver; it is set off again after the 1.1
            // second wait.
            GetComponent<BoxCollider>().enabled = false;
        }
    }
}
