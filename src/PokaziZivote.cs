/*
 * Mirrors Zivot.trenutnoZivota onto a slider whose range is fixed to 0 to 20, updating it every
 * frame.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PokaziZivote : MonoBehaviour
{
    public Slider Zivoti;

    private void Start()
    {
        Zivoti.maxValue = 20;
        Zivoti.minValue = 0;
    }
    private void Update()
    {
        Zivoti.value = Zivot.trenutnoZivota;
    }
}
