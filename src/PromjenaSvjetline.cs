/*
 * Binds a slider to Osvjetljenje.intensity: Start loads the light's current intensity into the
 * slider, and PromjeniSvjetlinu writes the slider value back to the light.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromjenaSvjetline : MonoBehaviour
{
   public Slider Svjetlina;
   public Light Osvjetljenje;
    void Start()
    {
        Svjetlina.value = Osvjetljenje.intensity;

    }

    public void PromjeniSvjetlinu()
    {
        Osvjetljenje.intensity = Svjetlina.value;
    }
}
