/*
 * Decides when a parking level is finished and colors the spot's markers to show whether the spot
 * counts. While a collider tagged Player stays inside, OnTriggerStay reads the speed of the car
 * found in Awake and sets PARING_MANAGER.FINISH once. OnTriggerExit puts the markers back to
 * white.
 */
using UnityEngine;

public class PARKING_FINISH : MonoBehaviour
{
    public GameObject BASE;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    private GameObject player;

    private void Awake()
    {
        // Looked up by name once. Every speed check below reads this object, not the collider that
        // entered.
        this.player = GameObject.Find("ZIL130_MAIN");
    }

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            // Finishing needs the car almost stopped (speed under 1). The FINISH test makes this
            // fire only once, so later frames inside the trigger change nothing.
            if (this.player.GetComponent<RCC_CarControllerV3>().speed < 1f & !PARING_MANAGER.FINISH & !PARING_MANAGER.NEED_TRAILER)
            {
                PARING_MANAGER.FINISH = true;
            }
            // When a trailer is required, the car must also have PRICEP_AI.PRICEP_ set before the
            // level can finish.
            if (this.player.GetComponent<RCC_CarControllerV3>().speed < 1f & !PARING_MANAGER.FINISH & PARING_MANAGER.NEED_TRAILER & PRICEP_AI.PRICEP_)
            {
                PARING_MANAGER.FINISH = true;
            }
            // The markers turn red in exactly the case that blocks the trailer finish above, and
            // green in every other case, including while the car is still moving.
            if (PARING_MANAGER.NEED_TRAILER & !PRICEP_AI.PRICEP_)
            {
                this.SPR1.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 0.6f);
                this.SPR2.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 0.6f);
                base.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 0.6f);
                this.SPR3.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 0.6f);
            }
            else
            {
                this.SPR1.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
                this.SPR2.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
                base.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
                this.SPR3.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            }
        }
    }
    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            this.SPR1.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            this.SPR2.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            base.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            this.SPR3.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
        }
    }
}
