/*
 * Sometimes spawns PREFAB at a fixed spot when a Player2-tagged collider enters during a passenger
 * ride with DPS_PATRUL.CHASE off.
 */
using System;
using UnityEngine;

public class PASSENGER_PREFAB : MonoBehaviour
{
    public Vector3 POSITION;
    public Vector3 ROTATION;
    public GameObject PREFAB;
    private int rnd;

    private void OnTriggerEnter(Collider car)
    {
        if (car.gameObject.tag == "Player2" & !DPS_PATRUL.CHASE & PASSENGER_SERVICE.PASSENGER_PICKUP)
        {
            // Range(0, 10) on ints returns 0 to 9, so rnd == 1 is a 1 in 10 chance.
            this.rnd = UnityEngine.Random.Range(0, 10);
            if (this.rnd == 1)
            {
                GameObject spawned = UnityEngine.Object.Instantiate(this.PREFAB, this.POSITION, base.transform.rotation);
                // This replaces the rotation passed to Instantiate with ROTATION.
                spawned.transform.eulerAngles = this.ROTATION;
            }
        }
    }
}
