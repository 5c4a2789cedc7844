/*
 * Shows the penalty screen after a chase is lost. On enable it stops the player's car, hides the
 * driving UI, writes each fine from the shared static counters, totals them and takes the total
 * from the player's money. CLOSE_ restores the driving UI, zeroes the counters, removes every
 * DPS_-tagged object and hides the screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class DPS_FALIED : MonoBehaviour {

	public GameObject ENGINE_RUN;
	public GameObject UI_CANVAS;
	public Image BRAKE_BUTTON;
	public Text OBJ_CARGO;
	public Text OBJ_ANIMAL;
	public Text OBJ_SPEED;
	public Text OBJ_STRAF;
	public Text DPS_CHASE;
	public Text RED_LIGHT;
	public Text DTP;
	/// <summary>
	/// Fines in roubles, added by the patrol and stop-point scripts during a chase and read once in
	/// OnEnable.
	/// </summary>
	public static int CARGO_, ANIMAL_, SPEED_UP_, OBJ_STRAF_, DPS_CHASE_, RED_LIGHT_, DTP_;
	public Text MY_MONEY;
	public Text ITOG;
	GameObject player;
	int ALL_;

	void OnEnable() {
		player = GAME.PLAYER;
		BRAKE_BUTTON.GetComponent<Image> ().enabled = false;
		UI_CANVAS.SetActive (false);
		player.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
		player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 1f;
		GAME.BLUR_UI = true;
		if (GAME.LANGUAGE == "RUSSIAN") {
			OBJ_SPEED.text = SPEED_UP_ + " Руб";
			OBJ_STRAF.text = OBJ_STRAF_ + " Руб";
			DPS_CHASE.text = DPS_CHASE_ + " Руб";
			RED_LIGHT.text = RED_LIGHT_ + " Руб";
			OBJ_ANIMAL.text = ANIMAL_ + " Руб";
			OBJ_CARGO.text = CARGO_ + " Руб";
			DTP.text = DTP_ + " Руб";
		} else {
			OBJ_SPEED.text = SPEED_UP_ + " Rub";
			OBJ_STRAF.text = OBJ_STRAF_ + " Rub";
			DPS_CHASE.text = DPS_CHASE_ + " Rub";
			RED_LIGHT.text = RED_LIGHT_ + " Rub";
			OBJ_ANIMAL.text = ANIMAL_ + " Rub";
			OBJ_CARGO.text = CARGO_ + " Rub";
			DTP.text = DTP_ + " Rub";
		}
		if (GAME.PLAYER_MONEY < 0) {
			MY_MONEY.GetComponent<Text> ().color = new Color (1, 0, 0);
		} else
			MY_MONEY.GetComponent<Text> ().color = new Color (1, 1, 1);
		if (GAME.LANGUAGE == "RUSSIAN") {
			MY_MONEY.text = GAME.PLAYER_MONEY + " Руб";
		} else
			MY_MONEY.text = GAME.PLAYER_MONEY + " Rub";
		// Example: a chase fine of 1500 and a speeding fine of 500, with the rest zero, give ALL_
		// = 2000, shown as -2000; the money label above still shows the balance from before this
		// deduction.
		ALL_ = SPEED_UP_ + OBJ_STRAF_ + DPS_CHASE_ + RED_LIGHT_ + DTP_ + ANIMAL_ + CARGO_;
		if (GAME.LANGUAGE == "RUSSIAN")
			ITOG.text = "-" + ALL_ + " Руб";
		else
			ITOG.text = "-" + ALL_ + " Rub";
		GAME.PLAYER_MONEY -= ALL_;
		// A positive search time makes the next patrol within 80 units start a chase at once;
		// CLOSE_ sets it back to zero.
		DPS_SERVICE_.DPS_SEARCH_TIME = 0.05f;
	}

	public void CLOSE_() {
		Camera.main.GetComponent<CC_HueSaturationValue> ().enabled = false;
		Time.timeScale = 1.1f;
		ANIMAL_ = SPEED_UP_ = OBJ_STRAF_ = DPS_CHASE_ = RED_LIGHT_ = DTP_ = CARGO_ = 0;
		RCC_Camera.POLICE_SIREN = false;
		GAME.SAVE_GAME = true;
		GAME.BLUR_UI = false;
		BRAKE_BUTTON.GetComponent<Image> ().enabled = true;
		UI_CANVAS.SetActive (true);
		player.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
		ENGINE_RUN.SetActive (true);
		GameObject[] objects = GameObject.FindGameObjectsWithTag ("DPS_");
		foreach (GameObject obj in objects) {
			Destroy (obj);
		}
		if (GAME.CARGO_MODE == 1 & CARGO_MODE.MAFIA_CARGO_) {
			
			CARGO_MODE.CARGO_PERCENT = 0;
		
		}
		DPS_SERVICE_.DPS_SEARCH_TIME = 0f;
		this.gameObject.SetActive (false);
	}
}
