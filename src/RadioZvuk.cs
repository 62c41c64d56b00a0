using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class RadioZvuk : MonoBehaviour
{
    public float Udaljenost;
    public GameObject Tipka;
    public GameObject Tekst;
    public AudioSource Pjesma;
    /// <summary>
    /// This flag is static, so every radio instance shares one on/off state.
    /// </summary>
    public static bool Svira = false;

    private void Update()
    {
        Udaljenost = DistanceScript.TargetDistance;
    }
    private void OnMouseOver()
    {
        // Turning on sets Svira, so the turn-off branch runs in the same frame, but it checks
        // "Close" rather than "Action", so one press cannot toggle twice.
        if (Udaljenost <= 2f && Svira == false)
        {

            Tekst.GetComponent<TextMeshProUGUI>().text = "Turn on";
            Tipka.GetComponent<TextMeshProUGUI>().text = "[ E ]";
            Tipka.SetActive(true);
            Tekst.SetActive(true);
            if (Input.GetButtonDown("Action"))
            {

                Svira = true;
                StartCoroutine(PlayRadio());
            }
        }
        if (Udaljenost <= 2f && Svira == true)
        {

            Tekst.GetComponent<TextMeshProUGUI>().text = "Turn off";
            // The key hint changes to C for turning off; turning on and OnMouseExit put back "[ E ]".
            Tipka.GetComponent<TextMeshProUGUI>().text = "[ C ]";
            Tipka.SetActive(true);
            Tekst.SetActive(true);
            if (Input.GetButtonDown("Close"))
            {
                Svira = false;
                StartCoroutine(StopRadio());

            }
        }
    }

    IEnumerator PlayRadio()
    {
        // The short delays before Play and Stop come after the flag is set.
        yield return new WaitForSeconds(.1f);
        Pjesma.Play();
    }

    IEnumerator StopRadio()
    {
        yield return new WaitForSeconds(.2f);
        Pjesma.Stop();
    }

    private void OnMouseExit()
    {
        Tipka.SetActive(false);
        Tekst.SetActive(false);
        Tekst.GetComponent<TextMeshProUGUI>().text = "Open door";
        // Both shared labels are restored to the door defaults.
        Tipka.GetComponent<TextMeshProUGUI>().text = "[ E ]";
    }
}
