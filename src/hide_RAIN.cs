using UnityEngine;

/// <summary>
/// Zone where the rain on the car is hidden: HIDE_R is 1 while the player's truck is inside, 0 otherwise.
/// </summary>
public class hide_RAIN : MonoBehaviour
{
    public static int HIDE_R;

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            hide_RAIN.HIDE_R = 1;
        }
    }

    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            hide_RAIN.HIDE_R = 0;
        }
    }
}
