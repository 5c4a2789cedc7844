/*
 * Trigger that shows INTERIER and raises the static CAM_WASH and AFTER_WASH flags while the
 * Player-tagged car is inside; leaving clears only CAM_WASH.
 */
using UnityEngine;

public class WASH_CAM_TRIGGER : MonoBehaviour 
{
public static bool AFTER_WASH;
public static bool CAM_WASH;
public GameObject INTERIER;

void OnTriggerEnter (Collider car) 
{
    if (car.gameObject.tag == "Player"  )
    {
  INTERIER.SetActive(true);
                CAM_WASH = true;
                // Nothing in this class clears AFTER_WASH, so it stays true after the first entry.
                AFTER_WASH = true;
    }
}
void OnTriggerExit (Collider car) 
{
    if (car.gameObject.tag == "Player")
    {
    INTERIER.SetActive(false);
CAM_WASH = false;
    }
}
}
