using UnityEngine;

/// <summary>
/// First extra water zone: IN_WATER1 is true while the player's truck is inside.
/// </summary>
public class WATER_CONTROL1 : MonoBehaviour
{
    public static bool IN_WATER1;

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            WATER_CONTROL1.IN_WATER1 = true;
        }
    }

    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            WATER_CONTROL1.IN_WATER1 = false;
        }
    }
}
