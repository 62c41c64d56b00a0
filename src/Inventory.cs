using UnityEngine;

public class Inventory : MonoBehaviour
{
    /// <summary>
    /// What the player carries. The pickup scripts set these flags and the doors and the board
    /// read them; being static, they keep their values across scene loads.
    /// </summary>
    public static bool KljucOdUlaza = false;
    public static bool KljucOdPodruma = false;
    public static bool KljucOdTerase = false;
    public static bool Oruzje = false;
    public static bool Sipka = false;
}
