/*
 * Marks a passenger drop-off point. While the player's car is in the trigger, the markers turn
 * green. The first time the car is nearly stopped, the engine is cut, the handbrake set and the
 * camera changed. The static V_FINISH_PASSENGER latch stops this from repeating. Update destroys
 * BASE as soon as PASSENGER_STATUS reads 0.
 */
using System;
using UnityEngine;

public class PASSENGER_FINISH : MonoBehaviour
{
    public GameObject BASE;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    private GameObject player;
    public static bool V_FINISH_PASSENGER;

    private void Awake()
    {
        this.player = GAME.PLAYER;
        // The latch is static and shared by every finish point, so each new one that wakes re-arms
        // it.
        PASSENGER_FINISH.V_FINISH_PASSENGER = false;
    }

    private void Update()
    {
        // This is an exact compare with 0. PASSENGER_COMPLETE writes 0f when it pays out, which
        // ends this marker.
        if (PASSENGER_SERVICE.PASSENGER_STATUS == 0f)
        {
            UnityEngine.Object.Destroy(BASE);
        }
    }

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            this.SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            this.SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            base.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            this.SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            // The speed under 1 and the latch test together let this block run once per armed
            // latch.
            if (this.player.GetComponent<RCC_CarControllerV3>().speed < 1f & !PASSENGER_FINISH.V_FINISH_PASSENGER)
            {
                PASSENGER_FINISH.V_FINISH_PASSENGER = true;
                this.player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
                this.player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;
                RCC_Camera.CHANGE_CAM = 1;
            }
        }
    }

    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            this.SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            this.SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            base.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            this.SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
        }
    }
}
