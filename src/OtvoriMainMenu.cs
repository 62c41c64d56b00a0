/*
 * Loads scene index 0 whenever the button method OtvoriMenu is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OtvoriMainMenu : MonoBehaviour
{
    public void OtvoriMenu()
    {
        SceneManager.LoadScene(0);
    }
}
