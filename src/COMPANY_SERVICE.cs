/*
 * Runs a roadside company office: when the player's truck stops inside this trigger, a prompt
 * appears, and pressing it kills the engine and opens either the purchase screen or the
 * owned-company screen. Buying deducts the price, shows an ad to non-premium players and asks for
 * a name, and confirming the name marks the company as owned. Company totals and up to five driver
 * slots are read from PlayerPrefs keys such as DRIVER_n, DRIVER_n_NAME, DRIVER_n_XP and
 * DRIVER_n_MONEY. The in-memory slot flags and driver count are cached from those keys and reread
 * on entry and on closing the drivers screen. The static V_COMPANY and NEW_DAY flags are the state
 * shared with the rest of the game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.Monetization;

public class COMPANY_SERVICE : MonoBehaviour {

	public GameObject NEED_LEVEL;
	public GameObject SPR1;
	public GameObject SPR2;
	public GameObject SPR3;

	public GameObject player;

	/// <summary>
	/// Set to 1 by STOP_ENGINE and reset to 0 only by OnTriggerExit, so the stop prompt stays
	/// hidden after quitting the office until the truck leaves the trigger.
	/// </summary>
	public static int V_COMPANY;

	public GameObject UI_STOP_ENGINE;
	public GameObject UI_CANVAS;
	public Image BRAKE_BUTTON;
	public GameObject ENGINE_RUN;
	public GameObject NAME_FIELD;
	public GameObject NAME;

	public GameObject SET_NAME_UI;
	public GameObject MYCOMP_BUY_UI;
	public GameObject MYCOMP_UI;
	public GameObject DRIVERS_UI;
	public GameObject BUY_BUTTON;
	public Text welcome_text;
	public Text welcome_text2;
	public Text lider_text;
	public Text Drivers_text;
	public Text Money_24;
	public Text Money_all;
	public Text GRUZ_all;
	public Text LICENSE;

	/// <summary>
	/// Sum of the five slot flags, shown as "n / 5". It only means a head count if each DRIVER_n
	/// key holds 0 or 1.
	/// </summary>
	int driver_int;
	int driver_1;
	int driver_2;
	int driver_3;
	int driver_4;
	int driver_5;

	/// <summary>
	/// This class only ever clears this flag. Update shows the daily report when it is true.
	/// </summary>
	public static bool NEW_DAY;
	/// <summary>
	/// Per-slot status rolled by Update, where 0 shows as resting and 1 as on a trip. These values
	/// are never saved, so a fresh load shows every driver resting until a report is rolled.
	/// </summary>
	int STATUS_DR1;
	int STATUS_DR2;
	int STATUS_DR3;
	int STATUS_DR4;
	int STATUS_DR5;

	public GameObject DR1_OBJ;
	public GameObject DR2_OBJ;
	public GameObject DR3_OBJ;
	public GameObject DR4_OBJ;
	public GameObject DR5_OBJ;

	public GameObject DR1_BACK;
	public GameObject DR2_BACK;
	public GameObject DR3_BACK;
	public GameObject DR4_BACK;
	public GameObject DR5_BACK;

	public GameObject DR1_EMPTY;
	public GameObject DR2_EMPTY;
	public GameObject DR3_EMPTY;
	public GameObject DR4_EMPTY;
	public GameObject DR5_EMPTY;

	public GameObject DR1_DELETE;
	public GameObject DR2_DELETE;
	public GameObject DR3_DELETE;
	public GameObject DR4_DELETE;
	public GameObject DR5_DELETE;

	public GameObject REPORT_UI;

	/// <summary>
	/// Indexed 0 to 4 for driver slots 1 to 5. Each element needs a Text component.
	/// </summary>
	public GameObject[] DRIVER_NAME;
	public GameObject[] DRIVER_XP;
	public GameObject[] DRIVER_MONEY;
	public GameObject[] DRIVER_STATUS;


	/// <summary>
	/// Caches the slot flags before Update first uses driver_int.
	/// </summary>
	void Awake(){
		driver_1 = PlayerPrefs.GetInt ("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt ("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt ("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt ("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt ("DRIVER_5");

		driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
	}

	void Update(){
		
		// The modulo means this is checked once every 300 frames, not every frame. It only fires
		// while no office or blur UI is open and a company is owned.
		if (Time.frameCount % 300 == 0 && NEW_DAY == true  && GAME.BLUR_UI == false && GAME.MY_COMPANY == 1) {
			// With no hired drivers, NEW_DAY stays true, so the report appears on the first check
			// after a driver is counted.
			if (driver_int > 0) {
				REPORT_UI.SetActive (true);
				// Random.Range with int bounds excludes the upper bound, so each status is 0 or 1.
				STATUS_DR1 = Random.Range (0, 2);
				STATUS_DR2 = Random.Range (0, 2);
				STATUS_DR3 = Random.Range (0, 2);
				STATUS_DR4 = Random.Range (0, 2);
				STATUS_DR5 = Random.Range (0, 2);
				NEW_DAY = false;
			}
		}
	}

	/// <summary>
	/// Fills the five driver rows from PlayerPrefs using the cached driver_n flags. Because those
	/// flags come from Awake, ENTER_TO_COMPANY, DRIVERS_CLOSE or a delete, keys changed elsewhere
	/// since then are not reflected. An empty slot is dimmed to translucent black, its delete
	/// button is disabled and the placeholder is shown. A filled slot gets a translucent green
	/// background.
	/// </summary>
	public void DRIVERS_OPEN(){
		MYCOMP_UI.SetActive (false);
		DRIVERS_UI.SetActive (true);

		if (driver_1 == 0) {
			DR1_BACK.GetComponent<Image> ().color = new Color (0, 0, 0, 0.5f);
			DR1_DELETE.GetComponent<Button> ().interactable = false;
			DR1_OBJ.SetActive (false);
			DR1_EMPTY.SetActive (true);
		} else {
			DRIVER_NAME [0].GetComponent<Text> ().text = PlayerPrefs.GetString("DRIVER_1_NAME");
			if (GAME.LANGUAGE == "RUSSIAN") {
				// Experience below 5 takes the singular unit. For example, XP 3 gives "3 Year" and
				// XP 7 gives "7 Years". The Russian branch uses the same threshold.
				if (PlayerPrefs.GetInt ("DRIVER_1_XP") < 5) {
					DRIVER_XP [0].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_1_XP") + " Год";
				} else {
					DRIVER_XP [0].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_1_XP") + " Лет";
				}
				// Money always carries a rouble suffix. Only the spelling changes with the
				// language.
				DRIVER_MONEY [0].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_1_MONEY") + " Руб";
				if(STATUS_DR1 == 0){DRIVER_STATUS [0].GetComponent<Text> ().text = "Отдых";}else{DRIVER_STATUS [0].GetComponent<Text> ().text = "В рейсе";}
			}else{
				if (PlayerPrefs.GetInt ("DRIVER_1_XP") < 5) {
					DRIVER_XP [0].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_1_XP") + " Year";
				} else {
					DRIVER_XP [0].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_1_XP") + " Years";
				}
				DRIVER_MONEY [0].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_1_MONEY") + " Rub";
				if(STATUS_DR1 == 0){DRIVER_STATUS [0].GetComponent<Text> ().text = "Rest";}else{DRIVER_STATUS [0].GetComponent<Text> ().text = "In road";}
			}
			DR1_BACK.GetComponent<Image> ().color = new Color (0, 1, 0, 0.5f);
			DR1_DELETE.GetComponent<Button> ().interactable = true;
			DR1_OBJ.SetActive (true);
			DR1_EMPTY.SetActive (false);
		}


		if (driver_2 == 0) {
			DR2_BACK.GetComponent<Image> ().color = new Color (0, 0, 0, 0.5f);
			DR2_DELETE.GetComponent<Button> ().interactable = false;
			DR2_OBJ.SetActive (false);
			DR2_EMPTY.SetActive (true);
		} else {
			DRIVER_NAME [1].GetComponent<Text> ().text = PlayerPrefs.GetString("DRIVER_2_NAME");
			if (GAME.LANGUAGE == "RUSSIAN") {
				if (PlayerPrefs.GetInt ("DRIVER_2_XP") < 5) {
					DRIVER_XP [1].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_2_XP") + " Год";
				} else {
					DRIVER_XP [1].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_2_XP") + " Лет";
				}
				DRIVER_MONEY [1].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_2_MONEY") + " Руб";
				if(STATUS_DR2 == 0){DRIVER_STATUS [1].GetComponent<Text> ().text = "Отдых";}else{DRIVER_STATUS [1].GetComponent<Text> ().text = "В рейсе";}
			}else{
				if (PlayerPrefs.GetInt ("DRIVER_2_XP") < 5) {
					DRIVER_XP [1].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_2_XP") + " Year";
				} else {
					DRIVER_XP [1].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_2_XP") + " Years";
				}
				DRIVER_MONEY [1].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_2_MONEY") + " Rub";
				if(STATUS_DR2 == 0){DRIVER_STATUS [1].GetComponent<Text> ().text = "Rest";}else{DRIVER_STATUS [1].GetComponent<Text> ().text = "In Road";}
			}
			DR2_BACK.GetComponent<Image> ().color = new Color (0, 1, 0, 0.5f);
			DR2_DELETE.GetComponent<Button> ().interactable = true;
			DR2_OBJ.SetActive (true);
			DR2_EMPTY.SetActive (false);
		}
		if (driver_3 == 0) {
			DR3_BACK.GetComponent<Image> ().color = new Color (0, 0, 0, 0.5f);
			DR3_DELETE.GetComponent<Button> ().interactable = false;
			DR3_OBJ.SetActive (false);
			DR3_EMPTY.SetActive (true);
		} else {
			DRIVER_NAME [2].GetComponent<Text> ().text = PlayerPrefs.GetString("DRIVER_3_NAME");
			if (GAME.LANGUAGE == "RUSSIAN") {
				if (PlayerPrefs.GetInt ("DRIVER_3_XP") < 5) {
					DRIVER_XP [2].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_3_XP") + " Год";
				} else {
					DRIVER_XP [2].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_3_XP") + " Лет";
				}
				DRIVER_MONEY [2].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_3_MONEY") + " Руб";
				if(STATUS_DR3 == 0){DRIVER_STATUS [2].GetComponent<Text> ().text = "Отдых";}else{DRIVER_STATUS [2].GetComponent<Text> ().text = "В рейсе";}
			}else{
				if (PlayerPrefs.GetInt ("DRIVER_3_XP") < 5) {
					DRIVER_XP [2].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_3_XP") + " Year";
				} else {
					DRIVER_XP [2].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_3_XP") + " Years";
				}
				DRIVER_MONEY [2].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_3_MONEY") + " Rub";
				if(STATUS_DR3 == 0){DRIVER_STATUS [2].GetComponent<Text> ().text = "Rest";}else{DRIVER_STATUS [2].GetComponent<Text> ().text = "In road";}
			}
			DR3_BACK.GetComponent<Image> ().color = new Color (0, 1, 0, 0.5f);
			DR3_DELETE.GetComponent<Button> ().interactable = true;
			DR3_OBJ.SetActive (true);
			DR3_EMPTY.SetActive (false);
		}
		if (driver_4 == 0) {
			DR4_BACK.GetComponent<Image> ().color = new Color (0, 0, 0, 0.5f);
			DR4_DELETE.GetComponent<Button> ().interactable = false;
			DR4_OBJ.SetActive (false);
			DR4_EMPTY.SetActive (true);
		} else {
			DRIVER_NAME [3].GetComponent<Text> ().text = PlayerPrefs.GetString("DRIVER_4_NAME");
			if (GAME.LANGUAGE == "RUSSIAN") {
				if (PlayerPrefs.GetInt ("DRIVER_4_XP") < 5) {
					DRIVER_XP [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_4_XP") + " Год";
				} else {
					DRIVER_XP [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_4_XP") + " Лет";
				}
				DRIVER_MONEY [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_4_MONEY") + " Руб";
				if(STATUS_DR4 == 0){DRIVER_STATUS [3].GetComponent<Text> ().text = "Отдых";}else{DRIVER_STATUS [3].GetComponent<Text> ().text = "В рейсе";}
			}else{
				if (PlayerPrefs.GetInt ("DRIVER_4_XP") < 5) {
					DRIVER_XP [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_4_XP") + " Year";
				} else {
					DRIVER_XP [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_4_XP") + " Years";
				}
				DRIVER_MONEY [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_4_MONEY") + " Rub";
				if(STATUS_DR4 == 0){DRIVER_STATUS [3].GetComponent<Text> ().text = "Rest";}else{DRIVER_STATUS [3].GetComponent<Text> ().text = "In Road";}
			}
			DR4_BACK.GetComponent<Image> ().color = new Color (0, 1, 0, 0.5f);
			DR4_DELETE.GetComponent<Button> ().interactable = true;
			DR4_OBJ.SetActive (true);
			DR4_EMPTY.SetActive (false);
		}
		if (driver_5 == 0) {
			DR5_BACK.GetComponent<Image> ().color = new Color (0, 0, 0, 0.5f);
			DR5_DELETE.GetComponent<Button> ().interactable = false;
			DR5_OBJ.SetActive (false);
			DR5_EMPTY.SetActive (true);
		} else {
			DRIVER_NAME [4].GetComponent<Text> ().text = PlayerPrefs.GetString("DRIVER_5_NAME");
			if (GAME.LANGUAGE == "RUSSIAN") {
				if (PlayerPrefs.GetInt ("DRIVER_5_XP") < 5) {
					DRIVER_XP [4].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_5_XP") + " Год";
				} else {
					DRIVER_XP [4].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_5_XP") + " Лет";
				}
				DRIVER_MONEY [4].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_5_MONEY") + " Руб";
				if(STATUS_DR5 == 0){DRIVER_STATUS [4].GetComponent<Text> ().text = "Отдых";}else{DRIVER_STATUS [4].GetComponent<Text> ().text = "В рейсе";}
			}else{
				if (PlayerPrefs.GetInt ("DRIVER_5_XP") < 5) {
					DRIVER_XP [4].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_5_XP") + " Year";
				} else {
					DRIVER_XP [4].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_5_XP") + " Years";
				}
				DRIVER_MONEY [4].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_5_MONEY") + " Rub";
				if(STATUS_DR5 == 0){DRIVER_STATUS [4].GetComponent<Text> ().text = "Rest";}else{DRIVER_STATUS [4].GetComponent<Text> ().text = "In road";}
			}
			DR5_BACK.GetComponent<Image> ().color = new Color (0, 1, 0, 0.5f);
			DR5_DELETE.GetComponent<Button> ().interactable = true;
			DR5_OBJ.SetActive (true);
			DR5_EMPTY.SetActive (false);
		}
	}
	/// <summary>
	/// Rereads the slot flags from PlayerPrefs rather than trusting the cache. This is what makes
	/// deletions done on the drivers screen count toward driver_int, which Update uses to decide
	/// whether to show the report.
	/// </summary>
	public void DRIVERS_CLOSE(){
		MYCOMP_UI.SetActive (true);
		DRIVERS_UI.SetActive (false);

		driver_1 = PlayerPrefs.GetInt ("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt ("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt ("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt ("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt ("DRIVER_5");

		driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
		Drivers_text.text = "" + driver_int + " / 5";
	}
	public void CHANGE_NAME_AGAIN(){
		SET_NAME_UI.SetActive (true);
		MYCOMP_UI.SetActive (false);
	}
	/// <summary>
	/// Mirrors the input field into the NAME label. END_NAME saves the label's text, not the
	/// field's, so this must have run after the last edit or a stale name is stored.
	/// </summary>
	public void CHANGE_NAME(){
		NAME.GetComponent<Text> ().text = NAME_FIELD.GetComponent<InputField> ().text;

	}
	/// <summary>
	/// An empty input field is ignored, so the naming screen stays open.
	/// </summary>
	public void END_NAME(){
		// First naming after a purchase: besides saving the name, this marks the company as owned.
		// It also clears NEW_DAY so no report pops up right away.
		if (NAME_FIELD.GetComponent<InputField> ().text.Length > 0 && GAME.MY_COMPANY == 0) {
			GAME.MY_COMPANY_NAME = NAME.GetComponent<Text> ().text;
			PlayerPrefs.SetString ("MY_COMPANY_NAME",GAME.MY_COMPANY_NAME);
			PlayerPrefs.Save ();
			SET_NAME_UI.SetActive (false);
			ENTER_TO_COMPANY ();
			NEW_DAY = false;
			GAME.MY_COMPANY = 1;
			// This key is written after the PlayerPrefs.Save call above, so that call does not
			// include it.
			PlayerPrefs.SetInt ("COMPANY", 1);
			GAME.SAVE_GAME = true;
		} else 	if (NAME_FIELD.GetComponent<InputField> ().text.Length > 0) {
			GAME.MY_COMPANY_NAME = NAME.GetComponent<Text> ().text;
			PlayerPrefs.SetString ("MY_COMPANY_NAME",GAME.MY_COMPANY_NAME);
			PlayerPrefs.Save ();
			SET_NAME_UI.SetActive (false);
			ENTER_TO_COMPANY ();
			GAME.SAVE_GAME = true;
		} 
	}
	/// <summary>
	/// Shows the owned-company screen: totals, licence count and a welcome line built from the
	/// saved company name, in the chosen language.
	/// </summary>
	void ENTER_TO_COMPANY(){
		MYCOMP_UI.SetActive (true);
		Money_24.text = "" + PlayerPrefs.GetInt ("COMPANY_MONEY24") + " Руб";
		Money_all.text = "" + PlayerPrefs.GetInt ("COMPANY_MONEY_ALL") + " Руб";
		GRUZ_all.text = "" + PlayerPrefs.GetInt ("COMPANY_GRUZ_ALL");
		LICENSE.text = "" + PlayerPrefs.GetInt ("LICENSE") + " / 5";
		if (GAME.LANGUAGE == "RUSSIAN") {
			welcome_text2.text = "Транспортная компания "+"\""+PlayerPrefs.GetString ("MY_COMPANY_NAME")+"\"";
			welcome_text.text = "Здравствуйте директор! "+"Ваша трансортная компания "+"\""+PlayerPrefs.GetString ("MY_COMPANY_NAME")+"\" "+"в вашем распоряжении!";
		} else {
			welcome_text2.text = "Transport company" +"\n"+ " \"" + PlayerPrefs.GetString ("MY_COMPANY_NAME") + "\"";
			welcome_text.text ="Hello Director! "+ "Your transport company " + "\"" + PlayerPrefs.GetString ("MY_COMPANY_NAME") + "\" " + "at your disposal!";
		}

		// Leadership levels 0 to 3 map to +0 % to +30 % in steps of 10. Any other value leaves the
		// label's previous text unchanged.
		if (GAME.PLAYER_XP_LIDER == 0) {
			lider_text.text = "+0 %";
		}
		if (GAME.PLAYER_XP_LIDER == 1) {
			lider_text.text = "+10 %";
		}
		if (GAME.PLAYER_XP_LIDER == 2) { 
			lider_text.text = "+20 %";
		}
		if (GAME.PLAYER_XP_LIDER == 3) {
			lider_text.text = "+30 %";
		}

		// Recounts drivers from PlayerPrefs so the "n / 5" label and Update's check match the
		// saved slots.
		driver_int = 0;
		driver_1 = PlayerPrefs.GetInt ("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt ("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt ("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt ("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt ("DRIVER_5");

		driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
		Drivers_text.text = "" + driver_int + " / 5";
	}
	/// <summary>
	/// Reached only from BUY_BUTTON, which STOP_ENGINE enables only when the player has at least
	/// 300000, the same amount deducted here. The naming screen opens next, and END_NAME completes
	/// ownership.
	/// </summary>
	public void BUY_COMPANY(){
		if (Social.localUser.authenticated) {
			// Reports an achievement as fully complete, but only when the player is signed in to
			// the social platform. The result callback ignores success.
			Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, (bool success) => {
			});
		}

		GAME.PLAYER_MONEY -= 300000;
		MYCOMP_BUY_UI.SetActive (false);
		SET_NAME_UI.SetActive (true);

		if (MENU_MANAGER.PREMIUM_VERSION == false) {
			// Non-premium players see a rewarded ad if one is loaded, otherwise a regular video.
			// The reward callback does nothing, so no reward is granted.
			if (GameADS.IsReadyRewarded) {
				GameADS.ShowRewarded (delegate() {

				});
			} else {
				GameADS.ShowVideo ();
			}
		}
	}
	/// <summary>
	/// Handler for the stop prompt. It hides the driving UI, turns the engine off and pulls the
	/// handbrake, then routes to purchase or company screens. Setting V_COMPANY to 1 keeps
	/// OnTriggerStay from showing the prompt again while the office is open.
	/// </summary>
	public void STOP_ENGINE(){
		GAME.BLUR_UI = true;
		UI_STOP_ENGINE.SetActive (false);
		BRAKE_BUTTON.GetComponent<Image> ().enabled = false;
		UI_CANVAS.SetActive (false);
		player.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
		player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 1;

		V_COMPANY = 1;
		RCC_Camera.CHANGE_CAM = 1;

		// In arcade mode money alone gates the purchase. Otherwise the level must also be above 4
		// and the level notice is shown. For example, level 4 with 400000 leaves the button red
		// and disabled.
		if (GAME.ARCADE_MODE == 1) {
			if (GAME.MY_COMPANY == 0) {
				NEED_LEVEL.SetActive(false);
				MYCOMP_BUY_UI.SetActive (true);
				if (GAME.PLAYER_MONEY >= 300000) {
					BUY_BUTTON.GetComponent<Button> ().interactable = true;
					BUY_BUTTON.GetComponent<Image> ().color = new Color (0.75f, 0.75f, 0.75f);
				} else {
					BUY_BUTTON.GetComponent<Image> ().color = new Color (1, 0, 0);
					BUY_BUTTON.GetComponent<Button> ().interactable = false;
				}
			} else {
				ENTER_TO_COMPANY ();
			}
		} else {
			if (GAME.MY_COMPANY == 0) {
				NEED_LEVEL.SetActive(true);
				MYCOMP_BUY_UI.SetActive (true);
				if (GAME.PLAYER_LEVEL > 4 && GAME.PLAYER_MONEY >= 300000) {
					BUY_BUTTON.GetComponent<Button> ().interactable = true;
					BUY_BUTTON.GetComponent<Image> ().color = new Color (0.75f, 0.75f, 0.75f);
				} else {
					BUY_BUTTON.GetComponent<Image> ().color = new Color (1, 0, 0);
					BUY_BUTTON.GetComponent<Button> ().interactable = false;
				}
			} else {
				ENTER_TO_COMPANY ();
			}
		}
	}
	/// <summary>
	/// Closes whichever office screen is open and releases the handbrake. The engine stays off
	/// here, and V_COMPANY is not reset.
	/// </summary>
	public void QUIT_(){
		MYCOMP_UI.SetActive (false);
		MYCOMP_BUY_UI.SetActive (false);
		player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 0;
		GAME.SAVE_GAME = true;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive(true);
	}

	/// <summary>
	/// Clears every key of slot 1, updates its row the same way DRIVERS_OPEN shows an empty slot,
	/// and saves at once. driver_int is not updated until DRIVERS_CLOSE or ENTER_TO_COMPANY rereads
	/// the flags. The other four delete methods do the same for their slot.
	/// </summary>
	public void DRIVER1_DELETE(){
		driver_1 = 0;
		PlayerPrefs.SetInt ("DRIVER_1",0);
		PlayerPrefs.SetString ("DRIVER_1_NAME","");
		PlayerPrefs.SetInt ("DRIVER_1_AGE", 0);
		PlayerPrefs.SetInt ("DRIVER_1_XP", 0);
		PlayerPrefs.SetInt ("DRIVER_1_MONEY", 0);

		DR1_DELETE.GetComponent<Button> ().interactable = false;
		DR1_BACK.GetComponent<Image> ().color = new Color (0, 0, 0, 0.5f);
		DR1_OBJ.SetActive (false);
		DR1_EMPTY.SetActive (true);
		PlayerPrefs.Save ();
	}
	public void DRIVER2_DELETE(){
		driver_2 = 0;
		PlayerPrefs.SetInt ("DRIVER_2",0);
		PlayerPrefs.SetString ("DRIVER_2_NAME","");
		PlayerPrefs.SetInt ("DRIVER_2_AGE", 0);
		PlayerPrefs.SetInt ("DRIVER_2_XP", 0);
		PlayerPrefs.SetInt ("DRIVER_2_MONEY", 0);

		DR2_DELETE.GetComponent<Button> ().interactable = false;
		DR2_BACK.GetComponent<Image> ().color = new Color (0, 0, 0, 0.5f);
		DR2_OBJ.SetActive (false);
		DR2_EMPTY.SetActive (true);
		PlayerPrefs.Save ();
	}
	public void DRIVER3_DELETE(){
		driver_3 = 0;
		PlayerPrefs.SetInt ("DRIVER_3",0);
		PlayerPrefs.SetString ("DRIVER_3_NAME","");
		PlayerPrefs.SetInt ("DRIVER_3_AGE", 0);
		PlayerPrefs.SetInt ("DRIVER_3_XP", 0);
		PlayerPrefs.SetInt ("DRIVER_3_MONEY", 0);

		DR3_DELETE.GetComponent<Button> ().interactable = false;
		DR3_BACK.GetComponent<Image> ().color = new Color (0, 0, 0, 0.5f);
		DR3_OBJ.SetActive (false);
		DR3_EMPTY.SetActive (true);
		PlayerPrefs.Save ();
	}
	public void DRIVER4_DELETE(){
		driver_4 = 0;
		PlayerPrefs.SetInt ("DRIVER_4",0);
		PlayerPrefs.SetString ("DRIVER_4_NAME","");
		PlayerPrefs.SetInt ("DRIVER_4_AGE", 0);
		PlayerPrefs.SetInt ("DRIVER_4_XP", 0);
		PlayerPrefs.SetInt ("DRIVER_4_MONEY", 0);

		DR4_DELETE.GetComponent<Button> ().interactable = false;
		DR4_BACK.GetComponent<Image> ().color = new Color (0, 0, 0, 0.5f);
		DR4_OBJ.SetActive (false);
		DR4_EMPTY.SetActive (true);
		PlayerPrefs.Save ();
	}
	public void DRIVER5_DELETE(){
		driver_5 = 0;
		PlayerPrefs.SetInt ("DRIVER_5",0);
		PlayerPrefs.SetString ("DRIVER_5_NAME","");
		PlayerPrefs.SetInt ("DRIVER_5_AGE", 0);
		PlayerPrefs.SetInt ("DRIVER_5_XP", 0);
		PlayerPrefs.SetInt ("DRIVER_5_MONEY", 0);

		DR5_DELETE.GetComponent<Button> ().interactable = false;
		DR5_BACK.GetComponent<Image> ().color = new Color (0, 0, 0, 0.5f);
		DR5_OBJ.SetActive (false);
		DR5_EMPTY.SetActive (true);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Runs every physics step while a collider is inside. Only the Player tag turns the four
	/// markers translucent green, or red during a police chase.
	/// </summary>
	void OnTriggerStay(Collider car)
	{
		if (car.gameObject.tag == "Player") {
			if (DPS_PATRUL.CHASE == true) {
				SPR1.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
				SPR2.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
				gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
				SPR3.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
			} else {
				SPR1.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
				SPR2.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
				gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
				SPR3.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
			}
			// The prompt shows only when the truck is almost stopped (speed under 1), the office
			// is not already open and no police chase is active. In any other case the prompt is
			// hidden each step.
			if (player.GetComponent<RCC_CarControllerV3> ().speed < 1 && V_COMPANY == 0 && DPS_PATRUL.CHASE == false) {
				UI_STOP_ENGINE.SetActive (true);
			} else {
				UI_STOP_ENGINE.SetActive (false);
			}
		}
	}
	/// <summary>
	/// V_COMPANY is reset when the player leaves. This re-arms the stop prompt for the next visit.
	/// </summary>
	void OnTriggerExit(Collider car)
	{
		if (car.gameObject.tag == "Player") {
			V_COMPANY = 0;
			// The markers are restored and the prompt is hidden only when the Player-tagged
			// collider exits.
			SPR1.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
			SPR2.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
			gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
			SPR3.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
			UI_STOP_ENGINE.SetActive (false);
		}
	}

}
