/*
 * Tracks one static health total shared by all instances, starting at 20.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Zivot : MonoBehaviour
{
    public static int trenutnoZivota = 20;
    public int mojZivot;
    

    void Update()
    {
        mojZivot = trenutnoZivota;
        if (trenutnoZivota <= 0)
        {
            // Loads build index 2 every frame while health stays at or below zero.
            SceneManager.LoadScene(2);
        }
    }
}
