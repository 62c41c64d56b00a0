/*
 * Starts a new game from a button: NovaIgraKlik runs a coroutine that shows ZacrniEkran, waits two
 * seconds, shows LoadingSlika and then loads scene index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class NovaIgra : MonoBehaviour
{
    public GameObject LoadingSlika;
    public GameObject ZacrniEkran;

    public void NovaIgraKlik()
    {
        StartCoroutine(NovaIgraPocetak());
    }
    IEnumerator NovaIgraPocetak()
    {
        ZacrniEkran.SetActive(true);
        yield return new WaitForSeconds(2);
        LoadingSlika.SetActive(true);
        SceneManager.LoadScene(1);
    }
}
