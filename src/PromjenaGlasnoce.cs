/*
 * Binds a slider to AudioListener.volume: Start loads the current volume into the slider, and
 * PromjeniGlasnocu writes the slider value back.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromjenaGlasnoce : MonoBehaviour
{
    public Slider Glasnoca;
    
    void Start()
    {
        Glasnoca.value = AudioListener.volume;
    }

    public void PromjeniGlasnocu()
    {
        AudioListener.volume = Glasnoca.value;
    }
}
