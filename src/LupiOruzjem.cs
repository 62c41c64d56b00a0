/*
 * Runs a melee swing on each Fire2 press. Tuci subtracts RaniCudoviste from the shared
 * CudovisteZivoti only while CudovisteKretanje.NapadniTrigger is true, plays the animation and
 * sound, and keeps uPokretu set for half a second so that no new swing starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LupiOruzjem : MonoBehaviour
{
    public int RaniCudoviste = 5;
    /// <summary>
    /// This is static, so every instance shares it and it keeps its value across scene loads in one
    /// run; at 40 with 5 per hit, eight hits bring it to 0.
    /// </summary>
    public static int CudovisteZivoti = 40;
    public bool uPokretu;
    public AudioSource ZvukPalice;

    void Update()
    {
        if (Input.GetButtonDown("Fire2") && uPokretu == false)
        {
            StartCoroutine(Tuci());
        }
    }

    IEnumerator Tuci()
    {
        uPokretu = true;
        if(CudovisteKretanje.NapadniTrigger == true)
        {
            CudovisteZivoti -= RaniCudoviste;
        }
        GetComponent<Animation>().Play("LupiOruzjem");
        ZvukPalice.Play();
        yield return new WaitForSeconds(.5f);
        uPokretu = false;
    }
}
