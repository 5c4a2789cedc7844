/*
 * Runs one patrol car from spawn to removal, sharing its state through static flags with the stop
 * point and spawner. Every 60 frames outside a chase it measures distance to the player. It
 * removes itself beyond 400 units, whistles a selected player to stop within 70, and drops the
 * check once the player passes it. In a chase it builds warnings, gunfire and a capture bar. A
 * full bar opens the penalty screen, while escaping beyond 250 units adds respect.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class DPS_PATRUL : MonoBehaviour {
	/// <summary>
	/// Set by the spawner: which axis decides that the player has passed, and whether passing means
	/// the player's coordinate is above (false) or below (true) the patrol's.
	/// </summary>
	public bool x_check, z_check, x_check_Revert, z_check_Revert;
	GameObject FALIED_CHASE_UI;
	GameObject CHASE_UI;
	GameObject CHASE_UI_PERCENT;
	float CHASE_PERCENT;
	GameObject SHTARF_UI;
	public GameObject CAR;
	public GameObject CAR_LIGHT;
	public GameObject MAN;
	public GameObject POINT;
	public static bool SECTOR_CHANGED;
	public static bool CHASE;
	public static bool AFTER_CHECK;
	public GameObject NIGHT_LIGHT;
	public AudioClip svistok_snd;
	public AudioClip AK47_snd;
	public AudioClip AK47_hit1, AK47_hit2, AK47_hit3;
	public GameObject SOURCE1;
	public GameObject SOURCE2;
	GameObject player;
	float falied_timer;
	bool falied_sound;
	public AudioClip FALIED_SND;
	public static bool IN_VIEW_ZONE;
	public static bool SHOW_CHECK_ZONE;
	public static bool SHOW_SHTRAF_UI;
	float police_snd;
	int police_warnings;
	int check_player;
	float distance;
	int svist;
	int FIRE, FIRE_hit;
	public static bool DPS_IN_ZONE;
	/// <summary>
	/// The static flags serve every patrol, so each spawn resets them. check_player == 1 selects
	/// the player for a check: always in cargo mode 1 or with respect above 5, with odds 1 in 2 at
	/// respect 3 to 5, and 1 in 3 below 3.
	/// </summary>
	void OnEnable() {
		SECTOR_CHANGED = false;
		CHASE = false;
		IN_VIEW_ZONE = false;
		SHOW_SHTRAF_UI = false;
		AFTER_CHECK = false;
		SHOW_CHECK_ZONE = false;
		SHTARF_UI = GameObject.Find ("Canvas/EVENTS/PATRUL_SHTRAF");
		FALIED_CHASE_UI = GameObject.Find ("Canvas/EVENTS/DPS_FALIED");
		CHASE_UI = GameObject.Find ("Canvas/EVENTS/DPS_CHASE");
		CHASE_UI_PERCENT = GameObject.Find ("Canvas/EVENTS/DPS_CHASE/cont/cont");
		CHASE_PERCENT = 0;
		CHASE_UI_PERCENT.GetComponent<Image>().fillAmount = CHASE_PERCENT;
		AFTER_CHECK = false;
		player = GAME.PLAYER;
		POINT.SetActive (false);
		police_warnings = 0;
		CHASE = false;
		NIGHT_LIGHT.SetActive (false);
		DPS_FALIED.ANIMAL_ = DPS_FALIED.SPEED_UP_ = DPS_FALIED.OBJ_STRAF_ = DPS_FALIED.DPS_CHASE_ = DPS_FALIED.RED_LIGHT_ = DPS_FALIED.DTP_ = 0;
		AFTER_CHECK = false;
		police_snd = -3;

		if (GAME.CARGO_MODE == 1) {
			check_player = 1;
		} else {
			if (GAME.RESPECT > 5)
				check_player = 1;
			if (GAME.RESPECT < 6)
				check_player = Random.Range (0, 2);
			if (GAME.RESPECT < 3)
				check_player = Random.Range (0, 3);
		}
	}

	void OnTriggerEnter (Collider car) {
		if (car.gameObject.tag == "Player") {

			DPS_IN_ZONE = true;

		}

	}

	void OnTriggerExit (Collider car) {
		if (car.gameObject.tag == "Player") {
			DPS_IN_ZONE = false;
			if (CHASE) {
				if (Social.localUser.authenticated)
					Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER", 100, (bool success) => {
					});
				DPS_SERVICE_.DPS_SEARCH_TIME = 1;
				GAME.RESPECT++;

				GAME.SHOW_RESPECT = true;
				CHASE = false;

			}
			DPS_IN_ZONE = false;
			Destroy (this.gameObject);

		}
	}
	// Update is called once per frame
	void Update () {
		if (AFTER_CHECK)
			POINT.SetActive (false);
		if (SHOW_CHECK_ZONE & check_player == 1 & !CHASE & !AFTER_CHECK)
			POINT.SetActive (true);
		if (SOURCE1.activeInHierarchy)
			if (!SOURCE1.GetComponent<AudioSource>().isPlaying)
				SOURCE1.SetActive (false);
		if (SOURCE2.activeInHierarchy)
			if (!SOURCE2.GetComponent<AudioSource>().isPlaying)
				SOURCE2.SetActive (false);
		if (Time.frameCount % 60 == 0 & !CHASE) {
			if (SHOW_SHTRAF_UI &DPS_SERVICE_.V_DPS == 0 & !SHTARF_UI.activeInHierarchy) {
				SHTARF_UI.SetActive (true);
				SHOW_SHTRAF_UI = false;
			}
			distance = Vector3.Distance (this.gameObject.transform.position, player.transform.position);
			if (distance > 400) {
				Destroy (this.gameObject);
				DPS_IN_ZONE = false;
			}
			if (distance < 140)
				IN_VIEW_ZONE = true;
			else
				IN_VIEW_ZONE = false;
			// A search time left positive by an earlier escape or penalty starts a chase as soon
			// as the player is within 80 units; the return skips the checks below for this frame.
			if (distance < 80 & DPS_SERVICE_.DPS_SEARCH_TIME > 0) {
	
				CHASE = true;
				CHASE_PERCENT = 0;
				return;

			}
			// If the player gets past on a chosen axis within 100 units before any whistle, the
			// check is cancelled. Example: x_check without revert, patrol x 10, player x 15,
			// distance 90.
			if (!x_check_Revert) {
				if (x_check) {
					if (distance < 100 & this.gameObject.transform.position.x < player.transform.position.x & svist == 0) {
						POINT.GetComponent<DPS_SERVICE> ().enabled = false;
						check_player = 0;
						SHOW_CHECK_ZONE = false;

					}
				}
			} else {
				if (x_check) {
					if (distance < 100 & this.gameObject.transform.position.x > player.transform.position.x & svist == 0) {
						POINT.GetComponent<DPS_SERVICE> ().enabled = false;
						check_player = 0;
						SHOW_CHECK_ZONE = false;

					}
				}
			}

			if (!z_check_Revert) {
				if (z_check) {
					if (distance < 100 & this.gameObject.transform.position.z < player.transform.position.z & svist == 0) {
						POINT.GetComponent<DPS_SERVICE> ().enabled = false;
						check_player = 0;
						SHOW_CHECK_ZONE = false;

					}
				}
			} else {
				if (z_check) {
					if (distance < 100 & this.gameObject.transform.position.z > player.transform.position.z & svist == 0) {
						POINT.GetComponent<DPS_SERVICE> ().enabled = false;
						check_player = 0;
						SHOW_CHECK_ZONE = false;

					}
				}
			}
			if (distance < 70 & svist == 0 & check_player == 1 & WASH_SERVICE.V_WASH == 0 & RCC_CarControllerV3.CAR_SPEED>5) {
				svist = 1;
				AudioSource.PlayClipAtPoint (svistok_snd, Camera.main.transform.position);
				SHOW_CHECK_ZONE = true;
				MAN.GetComponent<Animator>().enabled = true;
			}

		}
		if (CHASE) {
			DPS_SERVICE_.DPS_SEARCH_TIME = 0;
			if (Time.frameCount % 50 == 0) {
				distance = Vector3.Distance (CAR.gameObject.transform.position, player.transform.position);
				// This runs only every 50th frame above speed 10; Random.Range(0, 1) on ints
				// returns 0, so each step adds Time.deltaTime * 14.
				if (RCC_CarControllerV3.CAR_SPEED > 10)
					police_snd += Time.deltaTime * 14 + Random.Range (0, 1);
			}
			if (police_snd > 0 & DPS_FALIED.DPS_CHASE_ == 0)
				DPS_FALIED.DPS_CHASE_ = Random.Range (1000, 2000);
			// Three warnings play on SOURCE1, the next three on SOURCE2; Update switches each
			// source off when its clip ends.
			if (police_snd > 5 & police_warnings < 6) {
				police_snd = 0;
				police_warnings++;
				if (police_warnings < 4)
					SOURCE1.SetActive (true);
				else
					SOURCE2.SetActive (true);
			}
			// After six warnings, each further step within 90 units fires a shot with one of three
			// hit sounds and flags a crash.
			if (police_snd > 5 & police_warnings > 5 & distance < 90) {
				police_snd = 0;
				AudioSource.PlayClipAtPoint (AK47_snd, Camera.main.transform.position);

				FIRE_hit = Random.Range (0, 3);
				if (FIRE_hit == 0)
					AudioSource.PlayClipAtPoint (AK47_hit1, Camera.main.transform.position);
				if (FIRE_hit == 1)
					AudioSource.PlayClipAtPoint (AK47_hit2, Camera.main.transform.position);
				if (FIRE_hit == 2)
					AudioSource.PlayClipAtPoint (AK47_hit3, Camera.main.transform.position);
				DAMAGE_SYSTEM.CRASH_ = true;

				if (GAME.CARGO_MODE == 1)
					CARGO_CONTROL.DAMAGED = true;

			}
			if (CAR.GetComponent<RCC_CarControllerV3> ().enabled == false) {
				this.gameObject.GetComponent<BoxCollider> ().enabled = false;
				CAR_LIGHT.SetActive (true);
				CAR.GetComponent<RCC_AICarController> ().enabled = true;
				CAR.GetComponent<RCC_CarControllerV3> ().enabled = true;
				MAN.SetActive (false);
				POINT.SetActive (false);
				CAR.GetComponent<AudioSource> ().enabled = true;

			}
			CHASE_UI_PERCENT.GetComponent<Image>().fillAmount = CHASE_PERCENT;
			// A full bar slows time to 0.2 and plays the fail sound once. When falied_timer passes
			// 1, time is nearly frozen and the penalty screen opens; its CLOSE_ restores time.
			if (CHASE_PERCENT > 0.99f) {
				CHASE_UI.SetActive (false);
				Time.timeScale = 0.2f;

				if (!falied_sound & falied_timer > 0.3f) {
					falied_sound = true;
					AudioSource.PlayClipAtPoint (FALIED_SND, Camera.main.transform.position);
				}
					Camera.main.GetComponent<CC_HueSaturationValue> ().enabled = true;
					falied_timer += Time.deltaTime * 2f;
					if (falied_timer > 1.0f) {
						Time.timeScale = 0.0001f;
						FALIED_CHASE_UI.SetActive (true);
						CHASE_UI.SetActive (false);
						CHASE = false;
					DPS_IN_ZONE = false;
						Destroy (this.gameObject);
						falied_timer = 0;
					falied_sound = false;
					return;
					}
			}
			// Within 18 units the bar fills by deltaTime / speed * 1.4 above speed 15 (speed 28
			// gives deltaTime * 0.05), else by deltaTime / 7. Outside that range it drains by
			// deltaTime / 8.
			if (distance < 18f) {
				if (RCC_CarControllerV3.CAR_SPEED > 15)
					CHASE_PERCENT += Time.deltaTime / RCC_CarControllerV3.CAR_SPEED * 1.4f;
				else
					CHASE_PERCENT += Time.deltaTime / 7f;
				if (CHASE_PERCENT < 0.99f)
					CHASE_UI.SetActive (true);
			} 
			else {
				if (CHASE_PERCENT > 0) {
					CHASE_PERCENT -= Time.deltaTime / 8f;
					if (CHASE_PERCENT < 0.01f)
						CHASE_UI.SetActive (false);
				}
			}
			if (distance > 250) {
				DPS_SERVICE_.DPS_SEARCH_TIME = 1;
				GAME.RESPECT += 3;

				GAME.SHOW_RESPECT = true;
				CHASE = false;
				DPS_IN_ZONE = false;
				Destroy (this.gameObject);
			}


		}


		// Every 300 frames the night light turns on in rain or outside hours 6 to 18, and off on
		// clear days.
		if (Time.frameCount % 300 == 0) {
			if (WEATHER_CONTROL.WEATHER_STATUS == "RAIN") {
				if (!NIGHT_LIGHT.activeInHierarchy)
					NIGHT_LIGHT.SetActive (true);
			} else {
				if (NIGHT_LIGHT.activeInHierarchy & WEATHER_CONTROL.WEATHER_STATUS == "CLEAR")
					NIGHT_LIGHT.SetActive (false);

			}
			if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19) {

				if (NIGHT_LIGHT.activeInHierarchy & WEATHER_CONTROL.WEATHER_STATUS == "CLEAR") {
					NIGHT_LIGHT.SetActive (false);
				}
			} else {
				if (!NIGHT_LIGHT.activeInHierarchy)
					NIGHT_LIGHT.SetActive (true);
			}
		}
	}
}
