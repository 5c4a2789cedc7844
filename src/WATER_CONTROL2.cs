using UnityEngine;

/// <summary>
/// Second extra water zone: IN_WATER2 is true while the player's truck is inside.
/// </summary>
public class WATER_CONTROL2 : MonoBehaviour
{
    public static bool IN_WATER2;

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            WATER_CONTROL2.IN_WATER2 = true;
        }
    }

    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            WATER_CONTROL2.IN_WATER2 = false;
        }
    }
}
