/*
 * Trigger zone at a car wash that hands the player car over to the wash menu. While the
 * Player-tagged car sits inside nearly stopped with its engine running, with no chase active and
 * V_WASH still 0, OnTriggerStay shows the stop-engine prompt and copies WASH_CITY into
 * WASH_SERVICE_ so that script picks the right camera set. STOP_ENGINE then stops the car, sets
 * V_WASH to 1 and opens WASH_UI; QUIT_ reverses this, and leaving the trigger resets V_WASH and
 * the marker sprites.
 */
using UnityEngine;

public class WASH_SERVICE : MonoBehaviour 
{
    public GameObject PLAYER;
public GameObject CAMERA;
public GameObject SPR1;
public GameObject SPR2;
public GameObject SPR3;
public GameObject player;

/// <summary>
/// 0 lets the stop-engine prompt appear; STOP_ENGINE sets 1 so it stays hidden until the car leaves
/// the trigger.
/// </summary>
public static int V_WASH;

public GameObject UI_STOP_ENGINE;
public GameObject UI_CANVAS;

public UnityEngine.UI.Image BRAKE_BUTTON;

public GameObject ENGINE_RUN;
public GameObject WASH_UI;

public bool WASH_CITY;

public void STOP_ENGINE()
{
GAME.BLUR_UI = true;
UI_STOP_ENGINE.SetActive(false);
BRAKE_BUTTON.GetComponent<UnityEngine.UI.Image> ().enabled = false;
UI_CANVAS.SetActive(false);
// Engine off plus full handbrake keep the car still while the menu is open; QUIT_ releases the
// handbrake and activates ENGINE_RUN.
player.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 1f;
V_WASH = 1;
WASH_CAM_TRIGGER.CAM_WASH = false;
WASH_UI.SetActive(true);
}

public void QUIT_()
{

// Undoes the rigidbody freeze and camera takeover that WASH_SERVICE_.Update applies every frame
// while it is enabled.
PLAYER.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
CAMERA.GetComponent<RCC_Camera>().enabled = true;
WASH_CAM_TRIGGER.CAM_WASH = true;
player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 0f;
WASH_UI.SetActive(false);
GAME.SAVE_GAME = true;
GAME.BLUR_UI = false;
ENGINE_RUN.SetActive(true);
}

void OnTriggerStay (Collider car)
{
if (car.gameObject.tag == "Player")
{
if (DPS_PATRUL.CHASE == true)
{
SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color (1f, 0f, 0f, 0.6f);
SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color (1f, 0f, 0f, 0.6f);
this.gameObject.GetComponent<SpriteRenderer>().color = new Color (1f, 0f, 0f, 0.6f);
SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color (1f, 0f, 0f, 0.6f);
}
else
{
SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color (0f, 1f, 0f, 0.6f);
SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color (0f, 1f, 0f, 0.6f);
this.gameObject.GetComponent<SpriteRenderer>().color = new Color (0f, 1f, 0f, 0.6f);
SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color (0f, 1f, 0f, 0.6f);

}
// Runs after the tint, so while the wash menu is open the markers end each frame fully
// transparent.
if (WASH_UI.activeInHierarchy)
{
SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0f);
SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0f);
this.gameObject.GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0f);
SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0f);
}


// The car must have its engine running; after STOP_ENGINE both the
// engine state and V_WASH keep this false.
if (player.GetComponent<RCC_CarControllerV3> ().speed < 1f && player.GetComponent<RCC_CarControllerV3> ().engineRunning && V_WASH == 0 && DPS_PATRUL.CHASE == false)
{
UI_STOP_ENGINE.SetActive(true);
if (WASH_CITY)
{
WASH_SERVICE_.WASH_CITY = true;
}
else
{
WASH_SERVICE_.WASH_CITY = false;
}

}
else
{
UI_STOP_ENGINE.SetActive(false);
}
}


}

void OnTriggerExit (Collider car)
{
if (car.gameObject.tag == "Player")
    {
V_WASH = 0;
SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color (255f, 255f, 255f, 0.9f);
SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color (255f, 255f, 255f, 0.9f);
this.gameObject.GetComponent<SpriteRenderer>().color = new Color (255f, 255f, 255f, 0.9f);
SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color (255f, 255f, 255f, 0.9f);

UI_STOP_ENGINE.SetActive(false);

}
}
}
