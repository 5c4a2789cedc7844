using UnityEngine;

public class FINISH_CLIMB : MonoBehaviour
{
    private void OnTriggerEnter(Collider car)
    {
        // A finish counts only once, and only if the climb has not already failed.
        if (!(car.gameObject.tag == "Player") || CLIMB_MANAGMENT.FINISH_ || CLIMB_MANAGMENT.FALIED_)
            return;
        CLIMB_MANAGMENT.FINISH_ = true;
    }
}
