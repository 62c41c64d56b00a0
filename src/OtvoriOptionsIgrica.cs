/*
 * Opens the in-game options overlay: on any frame where Options is pressed, it unlocks the cursor
 * and shows Gumb1 to Gumb5 and Slika, and ReturnGumbIgra.OptionsSakrij hides the same objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class OtvoriOptionsIgrica : MonoBehaviour
{
    public GameObject Gumb1;
    public GameObject Gumb2;
    public GameObject Gumb3;
    public GameObject Gumb4;
    public GameObject Gumb5;
    public GameObject Slika;
    
    void Update()
    {
        if (Input.GetButtonDown("Options"))
        {
            Cursor.lockState = CursorLockMode.None;
            Gumb1.SetActive(true);
            Gumb2.SetActive(true);
            Gumb3.SetActive(true);
            Gumb4.SetActive(true);
            Gumb5.SetActive(true);
            Slika.SetActive(true);
        }
    }
}
