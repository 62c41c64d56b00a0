/*
 * Handles a door that depends on Inventory.KljucOdTerase. Within 3 units, hovering shows Tipka and
 * Tekst, and Action turns this collider off and runs Osvjezi. Without the key, a locked sound
 * plays; one second later CudovisteAudio plays and Slika shows for three seconds, then the
 * collider on TerasnaVrataZatvori is turned off. With the key, the animation on KljucTerasnihVrata
 * plays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class OtvoriTerasnaVrata : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tipka;
    public GameObject Tekst;
    public AudioSource ZakljucanaVrata;
    public GameObject KljucTerasnihVrata;
    public GameObject Cudoviste;
    public GameObject Slika;
    public AudioSource CudovisteAudio;
    public GameObject TerasnaVrataZatvori;
 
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
                // The collider is turned off before the coroutine starts, so hovering cannot start
                // Osvjezi again while it runs.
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
        if(Inventory.KljucOdTerase == false)
        {
            ZakljucanaVrata.Play();
            yield return new WaitForSeconds(1f);
            CudovisteAudio.Play();
            Slika.SetActive(true);
            yield return new WaitForSeconds(3f);
            Slika.SetActive(false);
            // This collider and this object's own collider both stay off after a locked attempt,
            // and PokupiPodrumskiKljuc turns on the colliders it holds as TerasnaVrataOtvori and
            // TerasnaVrataZatvori.
            TerasnaVrataZatvori.GetComponent<BoxCollider>().enabled = false;


        }
        else
        {
           
            KljucTerasnihVrata.GetComponent<Animation>().Play("AnimacijaVrataOdTerase");
            yield return new WaitForSeconds(1.1f);
            GetComponent<BoxCollider>().enabled = false;

        }
    }
}
