/*
 * Ends the game when any collider enters this trigger while CudovisteKretanje.Mrtav is true:
 * CrniEkran is shown at once, and scene index 3 loads two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class KrajIgre : MonoBehaviour
{
    public GameObject CrniEkran;
    private void OnTriggerEnter(Collider other)
    {
        if (CudovisteKretanje.Mrtav == true)
        {
            StartCoroutine(ZavrsiIgru());
        }
    }
    private IEnumerator ZavrsiIgru()
    {
        CrniEkran.SetActive(true);
        yield return new WaitForSeconds(2);
        SceneManager.LoadScene(3);
    }
}
