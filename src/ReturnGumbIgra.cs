/*
 * Closes the in-game options overlay that OtvoriOptionsIgrica opens: OptionsSakrij hides Gumb1 to
 * Gumb5 and Slika and leaves the cursor locked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReturnGumbIgra : MonoBehaviour
{
    public GameObject Gumb1;
    public GameObject Gumb2;
    public GameObject Gumb3;
    public GameObject Gumb4;
    public GameObject Gumb5;
    public GameObject Slika;
   
    public void OptionsSakrij()
    {
        Cursor.lockState = CursorLockMode.None;
        Gumb1.SetActive(false);
        Gumb2.SetActive(false);
        Gumb3.SetActive(false);
        Gumb4.SetActive(false);
        Gumb5.SetActive(false);
        Slika.SetActive(false);
        // This final assignment sets the lock state the cursor has when the call returns.
        Cursor.lockState = CursorLockMode.Locked;
    }
}
