/*
 * Runs an office trigger zone where the player, once stopped, opens a menu to look for and hire
 * drivers. OnTriggerStay tints the zone sprites red during a police chase and green otherwise. It
 * shows the stop-engine prompt when the car is almost still. STOP_ENGINE then stops the car, sets
 * the shared V_OFFICE to 1 and fills the office UI. SEARCH_ starts a roughly three-second timer
 * that Update advances. When the timer ends, DRIVER_SEARCH rolls a random candidate and price, and
 * the recruit button may be enabled. DRIVER_RECTRUIT charges the price and stores the driver in
 * the first free of five PlayerPrefs slots. QUIT_ closes the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class OFFICE_SERVICE : MonoBehaviour {

public GameObject SPR1;
public GameObject SPR2;
public GameObject SPR3;
public GameObject player;
/// <summary>
/// Set to 1 by STOP_ENGINE and back to 0 only in OnTriggerExit. QUIT_ leaves it at 1, so the stop
/// prompt stays hidden until the player leaves the trigger. Update runs the search timer only while
/// it is 1.
/// </summary>
public static  int V_OFFICE;
public GameObject UI_STOP_ENGINE;
public GameObject UI_CANVAS;
public Image BRAKE_BUTTON;
public GameObject ENGINE_RUN;
/// <summary>
/// Price of the current candidate. DRIVER_SEARCH sets it, SEARCH_ clears it to 0 and
/// DRIVER_RECTRUIT subtracts it from the player's money.
/// </summary>
int RECRUIT_COST;
public Text MY_MONEY;
public Text RECRUIT;
public Text LICENSE;
public Text FREE_;
public GameObject OFFICE_UI;
public Text welcome_text;
public Text STATUS;
public Text STATUS_BIG;
public Image STATUS_IMG;

public GameObject DRIVER_UI;
public Text DRIVER_NAME;
public Text DRIVER_AGE;
public Text DRIVER_XP;
public Text DRIVER_CAR;
int name_rnd;
int dr_age;
int dr_xp;
int car_rnd;

public Button RECRUIT_BUTTON;

/// <summary>
/// search_ is true while a search is running. search_time is the timer's progress from 0 to 1, and
/// it also drives the status image fill.
/// </summary>
bool search_;
float search_time;
/// <summary>
/// Number of filled driver slots. Each DRIVER_n key holds 0 for free or 1 for taken, so the sum
/// runs from 0 to 5.
/// </summary>
int driver_int;
int driver_1;
int driver_2;
int driver_3;
int driver_4;
int driver_5;

public void  DRIVER_RECTRUIT ()
	{
		// The achievement is reported as 100 percent complete only when the local user is signed
		// in, and the result callback does nothing.
		if (Social.localUser.authenticated)
		{
			  Social.ReportProgress("ACHIEVEMENT_DRIVER_ID", 100, (bool success) => {
        }); 
		}
		RECRUIT_BUTTON.interactable = false;
		DRIVER_UI.SetActive(false);
		if (GAME.LANGUAGE == "RUSSIAN")
		{
		STATUS_BIG.text =  "Водитель нанят!";
		}
		else
		{
		STATUS_BIG.text =  "Driver busy!";
		}
		// Money is not checked here. Update only enables this button when money covers
		// RECRUIT_COST, and the button is disabled again above.
		GAME.PLAYER_MONEY -= RECRUIT_COST;

		driver_1 = PlayerPrefs.GetInt("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt("DRIVER_5");

		// The candidate's name and experience go into the first slot whose flag is 0. If all five
		// flags are 1, nothing is stored.
		if (driver_1 == 0)
		{
			driver_1 = 1;
			PlayerPrefs.SetInt("DRIVER_1", 1);
			PlayerPrefs.SetString("DRIVER_1_NAME", DRIVER_NAME.text);
			PlayerPrefs.SetInt("DRIVER_1_XP", dr_xp);	
		}
		else if (driver_2 == 0)
		{
			driver_2 = 1;
			PlayerPrefs.SetInt("DRIVER_2",1);
			PlayerPrefs.SetString("DRIVER_2_NAME", ""+DRIVER_NAME.text);
			PlayerPrefs.SetInt("DRIVER_2_XP", dr_xp);	
		}
		else if (driver_3 == 0)
		{
			driver_3 = 1;
			PlayerPrefs.SetInt("DRIVER_3",1);
			PlayerPrefs.SetString("DRIVER_3_NAME", ""+DRIVER_NAME.text);
			PlayerPrefs.SetInt("DRIVER_3_XP", dr_xp);	
		}
		else if (driver_4 == 0)
		{
			driver_4 = 1;
			PlayerPrefs.SetInt("DRIVER_4",1);
			PlayerPrefs.SetString("DRIVER_4_NAME", ""+DRIVER_NAME.text);
			PlayerPrefs.SetInt("DRIVER_4_XP", dr_xp);
		}
		else if (driver_5 == 0)
		{
			driver_5 = 1;
			PlayerPrefs.SetInt("DRIVER_5",1);
			PlayerPrefs.SetString("DRIVER_5_NAME", ""+DRIVER_NAME.text);
			PlayerPrefs.SetInt("DRIVER_5_XP", dr_xp);				
		}

		// The slots are saved and then read back, so the shown count comes from the stored values.
		PlayerPrefs.Save();
		driver_1 = PlayerPrefs.GetInt("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt("DRIVER_5");
		driver_int = driver_1+driver_2+driver_3+driver_4+driver_5;
		FREE_.text = driver_int+" / 5";
		search_time = 0;

		// Outside the premium version each hire shows an ad: a rewarded one if it is ready,
		// otherwise a video. Both callbacks are empty.
		if (!MENU_MANAGER.PREMIUM_VERSION)
		{
				if (GameADS.IsReadyRewarded)
			{
			GameADS.ShowRewarded(() => 
				{
				});
			}
			else
			{
			GameADS.ShowVideo();
			}
		}	
	}
	
	// Update is called once per frame
	void Update () {
		if (V_OFFICE == 1)
		{
			if (search_)
			{			
			// Dividing by 3 makes the fill reach 1 in about three seconds. At 60 frames per second
			// each frame adds about 0.0056.
			search_time += Time.deltaTime/3;
			STATUS_IMG.fillAmount = search_time;
			// The search ends once progress passes 0.99, and the image empties for the next
			// search.
			if (search_time > 0.99f)
			{
				search_time = 1;
				STATUS_IMG.fillAmount = 0;
				search_ = false;
				STATUS_BIG.text = ""; 
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				STATUS.text = "Ожидание";
				}
				else
				{
				STATUS.text = "Waiting";
				}
				DRIVER_SEARCH();

				// The button is enabled only if hired drivers are fewer than PLAYER_LICENSE, money
				// covers the price and MY_COMPANY is 1. For example, with a licence of 3, two
				// drivers, 20000 money and a price of 17000, it is enabled.
				if (driver_int < GAME.PLAYER_LICENSE && GAME.PLAYER_MONEY >= RECRUIT_COST && GAME.MY_COMPANY == 1)
				{
					RECRUIT_BUTTON.interactable = true;
				}
			}
			}
		}
	}

	public void SEARCH_  ()
	{

		// Clears the previous candidate and its cost before a new search starts; only a finished
		// search enables the recruit button again.
		RECRUIT_COST = 0;
		RECRUIT_BUTTON.interactable = false;
		if (GAME.LANGUAGE == "RUSSIAN")
		{
		RECRUIT.text = ""+RECRUIT_COST+" Руб";
		}
		else
		{
		RECRUIT.text = ""+RECRUIT_COST+" Rub";
		}
		DRIVER_UI.SetActive(false);
		search_time = 0;
		STATUS_IMG.fillAmount = 0;
		search_ = true;
		if (GAME.LANGUAGE == "RUSSIAN")
		{
		STATUS.text = "Поиск";
		STATUS_BIG.text =  "Идет поиск...";
		}
		else
		{
		STATUS.text = "Search";
		STATUS_BIG.text =  "Search...";
		}
	}

	/// <summary>
	/// Called from the stop prompt. It shuts off the engine, applies the handbrake, hides the
	/// driving canvas and marks the office as open before building the menu.
	/// </summary>
	public void  STOP_ENGINE (){
		GAME.BLUR_UI = true;
		UI_STOP_ENGINE.SetActive(false);
		BRAKE_BUTTON.GetComponent<Image>().enabled = false;
		UI_CANVAS.SetActive(false);
		player.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
		player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 1;
		V_OFFICE = 1;
		RCC_Camera.CHANGE_CAM = 1;
		if (GAME.LANGUAGE == "RUSSIAN")
		{
			// For whole hours the four ranges do not overlap: 7 to 11 is morning, 12 to 18 is day,
			// 19 to 23 is evening and 0 to 6 is night.
			if (TOD_Time.GAME_HOUR > 6 && TOD_Time.GAME_HOUR < 12)
			{
			welcome_text.text = "Доброе утро! Центр занятости приветствует вас, у нас только лучшие вакансии со всего города!";
			}
			if (TOD_Time.GAME_HOUR > 11 && TOD_Time.GAME_HOUR < 19)
			{
			welcome_text.text = "Добрый день! Центр занятости приветствует вас, у нас только лучшие вакансии со всего города!";
			}
			if (TOD_Time.GAME_HOUR > 18 && TOD_Time.GAME_HOUR < 24)
			{
			welcome_text.text = "Добрый вечер! Центр занятости приветствует вас, у нас только лучшие вакансии со всего города!";
			}
			if (TOD_Time.GAME_HOUR >= 0 && TOD_Time.GAME_HOUR < 7)
			{
			welcome_text.text = "Доброй ночи!  Центр занятости приветствует вас, у нас только лучшие вакансии со всего города!";
			}
		}
		else
		{
			if (TOD_Time.GAME_HOUR > 6 && TOD_Time.GAME_HOUR < 12)
			{
			welcome_text.text = "Good morning! The jobcenter welcomes you, we have only best vacancies from all city!";
			}
			if (TOD_Time.GAME_HOUR > 11 && TOD_Time.GAME_HOUR < 19)
			{
			welcome_text.text = "Good day! The jobcenter welcomes you, we have only best vacancies from all city!";
			}
			if (TOD_Time.GAME_HOUR > 18 && TOD_Time.GAME_HOUR < 24)
			{
			welcome_text.text = "Good evening! The jobcenter welcomes you, we have only best vacancies from all city!";
			}
			if (TOD_Time.GAME_HOUR >= 0 && TOD_Time.GAME_HOUR < 7)
			{
			welcome_text.text = "Good night! The jobcenter welcomes you, we have only best vacancies from all city!";
			}
		}

		// Counts the hired drivers from the saved slot flags so the free-slot label is right when
		// the menu opens.
		driver_1 = PlayerPrefs.GetInt("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt("DRIVER_5");
		driver_int = driver_1+driver_2+driver_3+driver_4+driver_5;
		FREE_.text = driver_int+" / 5";
		search_time = 0;
		RECRUIT_BUTTON.interactable = false;
		STATUS_IMG.fillAmount = search_time;
		if (GAME.LANGUAGE == "RUSSIAN")
		{
		STATUS.text = "Ожидание";
		STATUS_BIG.text =  "Нажмите поиск...";
		LICENSE.text = ""+GAME.PLAYER_LICENSE+" / 5";
		MY_MONEY.text = ""+GAME.PLAYER_MONEY+" Руб";
		RECRUIT.text = ""+RECRUIT_COST+" Руб";
		}
		else
		{
		STATUS.text = "Waiting";
		STATUS_BIG.text =  "Click search...";
		LICENSE.text = ""+GAME.PLAYER_LICENSE+" / 5";
		MY_MONEY.text = ""+GAME.PLAYER_MONEY+" Rub";
		RECRUIT.text = ""+RECRUIT_COST+" Rub";
		}
		// A negative balance is shown in red and any other balance in white.
		if (GAME.PLAYER_MONEY < 0)
		{
		MY_MONEY.GetComponent<Text>().color = new Color(1,0,0);
		}
		else
		{
		MY_MONEY.GetComponent<Text>().color = new Color(1,1,1);
		}
		OFFICE_UI.SetActive(true);
	}

/// <summary>
/// Rolls a new candidate and fills the driver panel. The integer Random.Range excludes its upper
/// bound, so there are 13 names (0 to 12) and 11 trucks (0 to 10), each shown in the current
/// language.
/// </summary>
void DRIVER_SEARCH  ()
	{
		DRIVER_UI.SetActive(true);
		name_rnd = Random.Range(0,13);
		switch (name_rnd)
		{
			case 0:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text = "Миша";
				}
				else
				{
				DRIVER_NAME.text = "Michael";
				}
				break;
			case 1:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text =  "Алексей";
				}
				else
				{
				DRIVER_NAME.text = "Aleksey";
				}
				break;
			case 2:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text =  "Дима";
				}
				else
				{
				DRIVER_NAME.text =  "Dima";
				}
				break;
			case 3:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text = "Саша";
				}
				else
				{
				DRIVER_NAME.text = "Alexandr";
				}
				break;
			case 4:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text = "Максим";
				}
				else
				{
				DRIVER_NAME.text = "Max";
				}
				break;
			case 5:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text = "Анатолий";
				}
				else
				{
				DRIVER_NAME.text = "Anatoliy";
				}
				break;
			case 6:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text = "Андрей";
				}
				else
				{
				DRIVER_NAME.text = "Andrey";
				}
				break;
			case 7:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text = "Сергей";
				}
				else
				{
				DRIVER_NAME.text = "Sergey";
				}
				break;
			case 8:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text = "Игорь";
				}
				else
				{
				DRIVER_NAME.text = "Igor";
				}
				break;
			case 9:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text = "Костя";
				}
				else
				{
				DRIVER_NAME.text = "Kostya";
				}
				break;
			case 10:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text = "Слава";
				}
				else
				{
				DRIVER_NAME.text = "Slava";
				}
				break;
			case 11:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text = "Никита";
				}
				else
				{
				DRIVER_NAME.text = "Nikita";
				}
				break;
			case 12:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_NAME.text = "Иван";
				}
				else
				{
				DRIVER_NAME.text = "Ivan";
				}
				break;
		}
		car_rnd = Random.Range(0,11);
		switch (car_rnd)
		{
			case 0:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_CAR.text = "ЗиЛ-130";
				}
				else
				{
				DRIVER_CAR.text = "ZIL-130";
				}
				break;
			case 1:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_CAR.text = "ЗиЛ-131";
				}
				else
				{
				DRIVER_CAR.text =  "ZIL-131";
				}
				break;
			case 2:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_CAR.text = "КамАЗ-54115";
				}
				else
				{
				DRIVER_CAR.text = "KAMAZ-54115";
				}
				break;
			case 3:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_CAR.text = "КамАЗ-5320";
				}
				else
				{
				DRIVER_CAR.text = "KAMAZ-5320";
				}
				break;
			case 4:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_CAR.text = "КамАЗ-63501";
				}
				else
				{
				DRIVER_CAR.text = "KAMAZ-63501";
				}
				break;
			case 5:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_CAR.text = "ГАЗ-53";
				}
				else
				{
				DRIVER_CAR.text = "GAZ-53";
				}
				break;
			case 6:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_CAR.text = "Камаз-44108";
				}
				else
				{
				DRIVER_CAR.text = "KAMAZ-44108";
				}
				break;
			case 7:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_CAR.text = "КрАЗ-255";
				}
				else
				{
				DRIVER_CAR.text =  "KRAZ-255";
				}
				break;
			case 8:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_CAR.text =  "МАЗ 515";
				}
				else
				{
				DRIVER_CAR.text = "MAZ 515";
				}
				break;
			case 9:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_CAR.text =  "МАЗ-6317";
				}
				else
				{
				DRIVER_CAR.text =  "MAZ-6317";
				}
				break;
			case 10:
				if (GAME.LANGUAGE == "RUSSIAN")
				{
				DRIVER_CAR.text = "Газель-3302";
				}
				else
				{
				DRIVER_CAR.text = "Gazel-3302";
				}
				break;
		}


		// Age is between 23 and 54 inclusive.
		dr_age = Random.Range(23,55);
		// Age is at most 54, so dr_age/60 is always 0 in integer division. The second term gives
		// 1 to 2 + PLAYER_LEVEL/2; level 4 gives 1..4 years.
		dr_xp = (dr_age/60) + Random.Range(1,(3+(GAME.PLAYER_LEVEL/2)));
		if (GAME.LANGUAGE == "RUSSIAN")
		{
			DRIVER_AGE.text = dr_age+ " лет";
			// The unit word depends on a threshold: below 6 for Russian text and below 2 for
			// English.
			if (dr_xp < 6)
			{
			DRIVER_XP.text = dr_xp+ " год";
			}
			else
			{
			DRIVER_XP.text = dr_xp+ " лет";
			}
		}
		else
		{
			DRIVER_AGE.text = dr_age+ " years";
			if (dr_xp < 2)
			{
			DRIVER_XP.text = dr_xp+ " year";
			}
			else
			{
			DRIVER_XP.text = dr_xp+ " years";
			}
		}

		// Price is 4000 per year of experience plus 5000 to 8999. For example, 2 years costs 13000
		// to 16999.
		RECRUIT_COST = (dr_xp*4000) + Random.Range(5000,9000);
		if (GAME.LANGUAGE == "RUSSIAN")
		{
		RECRUIT.text = ""+RECRUIT_COST+" Руб";
		}
		else
		{
		RECRUIT.text = ""+RECRUIT_COST+" Rub";
		}
	}

	/// <summary>
	/// Releases the handbrake, hides both panels, asks for a game save and turns ENGINE_RUN back
	/// on. V_OFFICE is not reset here.
	/// </summary>
	public void QUIT_ ()
	{
		DRIVER_UI.SetActive(false);
		player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 0;
		OFFICE_UI.SetActive(false);
		GAME.SAVE_GAME = true;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive(true);
	}

	/// <summary>
	/// Runs on every physics step while the player is inside, so the tint and prompt follow chase
	/// and speed changes without delay.
	/// </summary>
	void  OnTriggerStay ( Collider car  ){
			if (car.gameObject.tag == "Player") {

				if (DPS_PATRUL.CHASE)
				{
				// The zone and its three sprites turn red at 60 percent alpha while
				// DPS_PATRUL.CHASE is set.
				SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 0, 0, 0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 0, 0, 0.6f);
				gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 0, 0, 0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 0, 0, 0.6f);
				}
				else
				{
				SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color(0, 1, 0, 0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color(0, 1, 0, 0.6f);
				gameObject.GetComponent<SpriteRenderer> ().color = new Color(0, 1, 0, 0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color(0, 1, 0, 0.6f);
				}

				// The prompt appears only when speed is below 1, the office is not open and no
				// chase is running. In any other case it is hidden.
				if (player.GetComponent<RCC_CarControllerV3> ().speed < 1 && V_OFFICE == 0 && !DPS_PATRUL.CHASE){
					RCC_Camera.CHANGE_CAM = 1;
					UI_STOP_ENGINE.SetActive(true);
				} else{
					UI_STOP_ENGINE.SetActive(false);
				}

			} 
		} 

	void  OnTriggerExit ( Collider car  ){
			if (car.gameObject.tag == "Player") {
				// Reset to 0 when the player leaves so the prompt can show on the next visit.
				V_OFFICE = 0;
				SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color(255, 255, 255, 0.9f);
				SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color(255, 255, 255, 0.9f);
				gameObject.GetComponent<SpriteRenderer> ().color = new Color(255, 255, 255, 0.9f);
				SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color(255, 255, 255, 0.9f);
				UI_STOP_ENGINE.SetActive(false);
			}
	}
}
