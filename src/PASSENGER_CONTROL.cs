/*
 * Destroys a waiting passenger once it is far from the camera, cancelled, or once any passenger is
 * on board.
 */
using System;
using UnityEngine;

public class PASSENGER_CONTROL : MonoBehaviour
{
    public int ID;
    private float distance;

    private void Awake()
    {
        PASSENGER_SERVICE.MAN_ID = this.ID;
    }

    private void Update()
    {
        // Every 400th frame, a distance over 380 units from the main camera destroys it.
        if (Time.frameCount % 400 == 0)
        {
            this.distance = Vector3.Distance(base.gameObject.transform.position, Camera.main.transform.position);
            if (this.distance > 380f)
            {
                UnityEngine.Object.Destroy(base.gameObject);
            }
        }
        // The first passenger to read a cancel clears it, so one cancel removes one passenger.
        if (PASSENGER_SERVICE.PASSENGER_CANCEL == 1 || PASSENGER_SERVICE.PASSENGER_PICKUP)
        {
            PASSENGER_SERVICE.PASSENGER_CANCEL = 0;
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
