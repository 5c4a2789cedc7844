using UnityEngine;

/// <summary>
/// Dirt zone: GRAZZ is true while the player's truck is inside.
/// </summary>
public class DIRT_ZONE : MonoBehaviour
{
    public static bool GRAZZ;

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            DIRT_ZONE.GRAZZ = true;
        }
    }

    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            DIRT_ZONE.GRAZZ = false;
        }
    }
}
