/*
 * Marks a passenger pickup point. While the player's car sits in its trigger, the markers turn
 * green, or red while DPS_PATRUL.CHASE is set. A stop-engine prompt, found by path in Awake, is
 * shown or hidden on each trigger update. Leaving the trigger clears
 * PASSENGER_SERVICE.V_PASSENGER, whitens the markers and hides the prompt.
 */
using UnityEngine;

public class PASSENGER_ : MonoBehaviour
{
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    private float distance;
    private int near;
    private int svist;
    private GameObject player;
    private GameObject UI_STOP_ENGINE;
    private GameObject PASSENGER_UI;

    private void Awake()
    {
        // This is read once in Awake, so GAME.PLAYER must already be set when this object wakes.
        // The speed check below reads it, not the collider.
        this.player = GAME.PLAYER;
        // GameObject.Find needs the path's first object (Canvas) active; the rest of the path is
        // followed active or not, so a hidden prompt is still found.
        this.UI_STOP_ENGINE = GameObject.Find("Canvas/EVENTS/ENGINE_STOP_PASSENGER");
        this.PASSENGER_UI = GameObject.Find("Canvas/EVENTS/PASSENGER_SERVICE");
    }

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            if (!DPS_PATRUL.CHASE)
            {
                this.SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
                this.SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
                base.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
                this.SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            }
            else
            {
                this.SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
                this.SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
                base.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
                this.SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
            }
            // The prompt needs speed under 1, the passenger dialog closed, DPS_PATRUL.CHASE off
            // and no passenger already on board. Any trigger update where one of these fails hides
            // it.
            if (this.player.GetComponent<RCC_CarControllerV3>().speed < 1f & !this.PASSENGER_UI.activeInHierarchy & !DPS_PATRUL.CHASE & !PASSENGER_SERVICE.PASSENGER_PICKUP)
            {
                this.UI_STOP_ENGINE.SetActive(true);
            }
            else
            {
                this.UI_STOP_ENGINE.SetActive(false);
            }
        }
    }

    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            PASSENGER_SERVICE.V_PASSENGER = 0;
            this.SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            this.SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            base.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            this.SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            this.UI_STOP_ENGINE.SetActive(false);
        }
    }
}
