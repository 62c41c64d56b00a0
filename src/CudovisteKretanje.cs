using System.Collections;
using UnityEngine;

public class CudovisteKretanje : MonoBehaviour
{
    public GameObject Igrac;
    public float Brzina = 2f;
    public int Steta = 2;
    public float Pauza = 1f;
    public bool uNapadu;
    /// <summary>
    /// Sakrijse clears prati when the player hides. NapadniTrigger is true while the player is
    /// inside this trigger, and LupiOruzjem's hits land only then. Mrtav is set once the weapon
    /// has taken all of LupiOruzjem.CudovisteZivoti, and KrajIgre ends the game only after it.
    /// </summary>
    public static bool prati = true;
    public static bool NapadniTrigger = false;
    public static bool Mrtav = false;

    void Update()
    {
        if (LupiOruzjem.CudovisteZivoti <= 0)
        {
            Mrtav = true;
        }
        if (prati == true && Mrtav == false)
        {
            transform.position = Vector3.MoveTowards(transform.position, Igrac.transform.position, Brzina * Time.deltaTime);
        }
        if (NapadniTrigger == true && Mrtav == false && uNapadu == false)
        {
            StartCoroutine(Napadni());
        }
    }

    IEnumerator Napadni()
    {
        // One hit, then a pause before the next, as LupiOruzjem paces its swings.
        uNapadu = true;
        Zivot.trenutnoZivota -= Steta;
        yield return new WaitForSeconds(Pauza);
        uNapadu = false;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == Igrac)
        {
            NapadniTrigger = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject == Igrac)
        {
            NapadniTrigger = false;
        }
    }
}
