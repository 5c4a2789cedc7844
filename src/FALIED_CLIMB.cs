/*
 * Marks the climb as failed, once, when a Player-tagged object enters.
 */
using UnityEngine;

public class FALIED_CLIMB : MonoBehaviour
{
    private void OnTriggerEnter(Collider car)
    {
        if (!(car.gameObject.tag == "Player") || CLIMB_MANAGMENT.FALIED_)
            return;
        CLIMB_MANAGMENT.FALIED_ = true;
    }
}
