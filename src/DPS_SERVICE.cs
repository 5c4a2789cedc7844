/*
 * Runs the stop point beside a patrol. Every 60 frames, near is set when the player comes within
 * 15 units and cleared beyond 70. A player who came near, then drives past 25 units while a check
 * is shown and unfinished, starts a chase with a fine of 1000 to 1999. While the player is inside
 * the trigger, the markers turn green and the stop-engine prompt shows once the car is almost
 * still, with no service screen or chase active.
 */
using UnityEngine;

public class DPS_SERVICE : MonoBehaviour {
	public GameObject SPR1;
	public GameObject SPR2;
	public GameObject SPR3;
	private float distance;
	int near, svist;
	GameObject player, UI_STOP_ENGINE, DPS_UI;
	void Awake () {
		player = GAME.PLAYER;
		UI_STOP_ENGINE = GameObject.Find ("Canvas/EVENTS/ENGINE_STOP_DPS");
		DPS_UI = GameObject.Find ("Canvas/EVENTS/DPS_SERVICE");

	}
	// Update is called once per frame
	void Update () {
		if (Time.frameCount % 60 == 0) {
			distance = Vector3.Distance (this.gameObject.transform.position, player.transform.position);
			if (distance < 15 & near == 0)
				near = 1;
			if (distance > 70 & near == 1)
				near = 0;
			if (distance > 25 & !DPS_PATRUL.CHASE & near==1 & DPS_PATRUL.SHOW_CHECK_ZONE & !DPS_PATRUL.AFTER_CHECK) {
				DPS_PATRUL.CHASE = true;
				DPS_FALIED.DPS_CHASE_ = Random.Range (1000, 2000);
			}
		}
	}

	void OnTriggerStay (Collider car) {
		if (car.gameObject.tag == "Player") {
			SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 255, 0, 0.6f);
			SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 255, 0, 0.6f);
			this.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 255, 0, 0.6f);
			SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 255, 0, 0.6f);
			if (player.GetComponent<RCC_CarControllerV3> ().speed < 1f & !DPS_UI.activeInHierarchy & DPS_SERVICE_.V_DPS == 0 & !DPS_PATRUL.CHASE) {
				UI_STOP_ENGINE.SetActive (true);
			} else
				UI_STOP_ENGINE.SetActive (false);
		}
	}

	void OnTriggerExit (Collider car) {
		if (car.gameObject.tag == "Player") {
			DPS_SERVICE_.V_DPS = 0;
			SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 0.9f);
			SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 0.9f);
			this.gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 0.9f);
			SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 0.9f);
			UI_STOP_ENGINE.SetActive (false);
		}
	}
}
