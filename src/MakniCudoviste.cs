/*
 * Deactivates Cudoviste whenever any collider enters this trigger.
 */
using UnityEngine;

public class MakniCudoviste : MonoBehaviour
{
    public GameObject Cudoviste;

    private void OnTriggerEnter(Collider other)
    {
        Cudoviste.SetActive(false);
    }
}
