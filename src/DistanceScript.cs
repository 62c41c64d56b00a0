using UnityEngine;

public class DistanceScript : MonoBehaviour
{
    /// <summary>
    /// Static, so every prompt script reads the distance to what the player's camera faces.
    /// </summary>
    public static float TargetDistance;

    void Update()
    {
        RaycastHit Hit;
        // The ray goes straight ahead from the camera; only a hit changes the distance.
        if (Physics.Raycast(transform.position, transform.forward, out Hit))
        {
            TargetDistance = Hit.distance;
        }
    }
}
