/*
 * Runs one cargo base: a trigger zone where the truck stops, picks up an ordinary or mafia cargo,
 * and later closes out a delivery. OnTriggerStay records this base's CUR_PLACE in the static
 * CURRENT_PLACE and offers a stop prompt; STOP_ENGINE, or ACCEPT on the first visit, parks the
 * truck, sets V_BASE and opens the cargo menu. A pickup method names the origin through
 * SET_DESTANATION, sets GAME.CARGO_MODE to 1 and resumes driving after a three-second coroutine.
 * Update opens the finish screen when CARGO_FINISH.V_FINISH is 1, and EXIT_FINISH_CARGO settles
 * the delivery and restarts the GENER_TIME_ITEMS countdown.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Crosstales.Common;

public class BASE_SERVICE : MonoBehaviour {

 /// <summary>
 /// Nothing in this class sets it true; when it is true, Update's next sampled check shows
 /// LICENSE_UI, adds one to GAME.PLAYER_LICENSE and clears it.
 /// </summary>
 public static bool NEW_LICENSE = false;

 /// <summary>
 /// Panels paired by index with CARGO_CATEGORY_LIST; CHANGE_INFOBOX reads indices 0 to 9 of both,
 /// so each array needs at least ten entries.
 /// </summary>
 public GameObject[] INFO_CATEGORY;

 public GameObject LICENSE_UI;

 public GameObject FIRTS_GRUZ_UI;
 public AudioClip FIRTS_GRUZ_ACCEPT; 

 public AudioClip CARGO_PICKUP_SND;
 
 public GameObject GARAGE_DOOR;

 public GameObject CARGO_RESULT_UI;

 public GameObject GOOD_LUCK_MSG;
 public GameObject GOOD_LUCK_MSG_MAFIA;
 
 public GameObject ENGINE_RUN;
 public GameObject SPR1;
 public GameObject SPR2;
 public GameObject SPR3;

 public GameObject CARGO_FINISH_UI;
 public GameObject CARGO_FINISH_UI_MAFIA;

 public GameObject player;

 public Text WELCOME_TEXT;
 public GameObject UI_STOP_ENGINE;
 public UnityEngine.UI.Image BRAKE_BUTTON;
 public GameObject UI_CANVAS;
 /// <summary>
 /// Static, so shared by every base: STOP_ENGINE and ACCEPT set it to 1 when the truck is parked in
 /// a base menu, and leaving any base trigger sets it back to 0. OnTriggerStay offers the stop
 /// prompt only while it is 0.
 /// </summary>
 public static int V_BASE; 

 public GameObject ZAPRKAVKA_UI;

 /// <summary>
 /// This base's place number, copied to the static CURRENT_PLACE when the truck stops inside the
 /// trigger. The last base stopped at therefore decides where PICKUP_GRUZ teleports and what
 /// SET_DESTANATION names. The numbers handled there are 1 to 6, 9, 10 and 99.
 /// </summary>
 public int CUR_PLACE;
 public static int CURRENT_PLACE;

 /// <summary>
 /// Countdown set to 10 by EXIT_FINISH_CARGO and OTMENA. Update lowers it, and once it falls under
 /// 0.1 it is zeroed and CARGO_MANAGER.GENERATE is set to 1. At 0 it stays idle.
 /// </summary>
 float GENER_TIME_ITEMS;

 public GameObject[] CARGO_CATEGORY_LIST;
 public GameObject[] START_POS;


 /// <summary>
 /// Counts the order in PlayerPrefs at once. After three seconds it enables ENGINE_RUN, lifts the
 /// blur and shows the good-luck message; unlike the mafia version it leaves the car controller
 /// alone.
 /// </summary>
 IEnumerator PICKUP_GRUZ_()
 {
  int ord = PlayerPrefs.GetInt("ORDERS");
  ord = ord + 1;
  PlayerPrefs.SetInt("ORDERS", ord);

  yield return new WaitForSeconds(3f);
  ENGINE_RUN.SetActive(true);
  GAME.BLUR_UI = false;
  GOOD_LUCK_MSG.SetActive(true);

 }


 /// <summary>
 /// Also counts the order, but after the wait it restarts the engine on the car controller,
 /// releases the handbrake and brings back the brake button and driving canvas that STOP_ENGINE
 /// hid.
 /// </summary>
 IEnumerator PICKUP_GRUZ_MAFIA()
 {
  int ord = PlayerPrefs.GetInt("ORDERS");
  ord = ord + 1;
  PlayerPrefs.SetInt("ORDERS", ord);

  yield return new WaitForSeconds(3f);
  player.GetComponent<RCC_CarControllerV3>().engineRunning = true;
  player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
  BRAKE_BUTTON.GetComponent<UnityEngine.UI.Image>().enabled = true;
  UI_CANVAS.SetActive(true);
  GAME.BLUR_UI = false;
  GOOD_LUCK_MSG_MAFIA.SetActive(true);

 }


 /// <summary>
 /// Starts with no cargo selected and the result panel hidden.
 /// </summary>
 void Awake () 
 {
   CARGO_MANAGER.SELECT_GRUZ = 0;
   CARGO_RESULT_UI .SetActive(false);
 }

 /// <summary>
 /// Hides every info panel, then shows the panel for each of the first ten categories that is
 /// active in the hierarchy. STOP_ENGINE and ACCEPT activate all categories just before calling it,
 /// so at that moment every category whose parents are active gets its panel.
 /// </summary>
 public void CHANGE_INFOBOX()
 {
   for (int a = 0; a < INFO_CATEGORY.Length; a++) {
   INFO_CATEGORY[a].SetActive(false);
   }

   if(CARGO_CATEGORY_LIST[0].activeInHierarchy)
   {
     INFO_CATEGORY[0].SetActive(true);
   }
   if(CARGO_CATEGORY_LIST[1].activeInHierarchy)
   {
     INFO_CATEGORY[1].SetActive(true);
   }

   if(CARGO_CATEGORY_LIST[2].activeInHierarchy)
   {
     INFO_CATEGORY[2].SetActive(true);
   }
   if(CARGO_CATEGORY_LIST[3].activeInHierarchy)
   {
     INFO_CATEGORY[3].SetActive(true);
   }

   if(CARGO_CATEGORY_LIST[4].activeInHierarchy)
   {
     INFO_CATEGORY[4].SetActive(true);
   }
   if(CARGO_CATEGORY_LIST[5].activeInHierarchy)
   {
     INFO_CATEGORY[5].SetActive(true);
   }
   if(CARGO_CATEGORY_LIST[6].activeInHierarchy)
   {
     INFO_CATEGORY[6].SetActive(true);
   }

   if(CARGO_CATEGORY_LIST[7].activeInHierarchy)
   {
     INFO_CATEGORY[7].SetActive(true);
   }
   if(CARGO_CATEGORY_LIST[8].activeInHierarchy)
   {
     INFO_CATEGORY[8].SetActive(true);
   }

   if(CARGO_CATEGORY_LIST[9].activeInHierarchy)
   {
     INFO_CATEGORY[9].SetActive(true);
   }
 }

 void Update () 
   {
     // This block runs only on frames whose count is a multiple of 300, so the license award,
     // marker visibility and the countdown can lag by up to 300 frames.
     if(Time.frameCount % 300 == 0)
      {
          if(NEW_LICENSE == true)
          {
            LICENSE_UI.SetActive(true);
            // The assignment inside the call raises GAME.PLAYER_LICENSE before it is stored. The
            // read-back that follows keeps the in-memory level equal to the saved one.
            PlayerPrefs.SetInt("LICENSE", GAME.PLAYER_LICENSE = GAME.PLAYER_LICENSE + 1);
            PlayerPrefs.Save();
            GAME.PLAYER_LICENSE = PlayerPrefs.GetInt("LICENSE");
            NEW_LICENSE = false;
          }
          
         // Outside cargo mode the markers and collider are switched on. In cargo mode the sprites
         // are hidden, but the collider stays enabled.
         if(GAME.CARGO_MODE == 0)
         {
         GetComponent<SpriteRenderer>().enabled = true;
         GetComponent<BoxCollider>().enabled = true;
         SPR1.SetActive(true);
         SPR2.SetActive(true);
         SPR3.SetActive(true);
         }
         else
         {
         GetComponent<SpriteRenderer>().enabled = false;
         SPR1.SetActive(false);
         SPR2.SetActive(false);
         SPR3.SetActive(false);
         }

   

        if(GENER_TIME_ITEMS > 0)
         {
           // Subtracts ten times the current frame's deltaTime, and only on sampled frames. At 60
           // fps each check removes about 0.167, so starting from 10 it takes about 60 checks,
           // roughly 18,000 frames, to fall under 0.1.
           GENER_TIME_ITEMS = GENER_TIME_ITEMS - Time.deltaTime * 10;
           
           if(GENER_TIME_ITEMS < 0.1f)
           {
             GENER_TIME_ITEMS = 0;
             CARGO_MANAGER.GENERATE = 1;
           }
         }
      }
      
      // Checked every frame. V_FINISH works as a one-shot signal: it is set back to 0 below, so
      // each signal opens the finish screen once.
      if(CARGO_FINISH.V_FINISH == 1)
      {
        if(CARGO_MODE.MAFIA_CARGO_)
        {
          CARGO_FINISH_UI_MAFIA.SetActive(true);
        }
        else
        {
          CARGO_FINISH_UI.SetActive(true);
        }
        
        // Driving controls stay hidden while either finish screen is up.
        BRAKE_BUTTON.GetComponent<UnityEngine.UI.Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        CARGO_FINISH.V_FINISH = 0;

      }

   }


   /// <summary>
   /// Closes the finish screen after a delivery. It counts the delivery, reports milestone
   /// achievements, rolls random rust and respect changes, clears cargo state and schedules new
   /// cargo generation.
   /// </summary>
   public void EXIT_FINISH_CARGO()
   {    
     UnityEngine.Time.timeScale = 1.1f;

     int los = 0;

     if(los == 0)
     {
        // The count is reloaded from PlayerPrefs before one is added, so the saved total, not the
        // in-memory value, is what grows.
        GAME.CARGO_ALL = PlayerPrefs.GetInt("CARGO_ALL");

        GAME.CARGO_ALL = GAME.CARGO_ALL + 1;
        PlayerPrefs.SetInt("CARGO_ALL", GAME.CARGO_ALL); 
        
        los = 1;
     }

     // Achievements are reported only at the exact counts 1, 5, 10, 20, 30 and 50, and only if the
     // platform user is signed in. A milestone reached while signed out is not reported again from
     // here.
     if(GAME.CARGO_ALL == 1)
      {
        if (Social.localUser.authenticated)
        {Social.ReportProgress("ACHIEVEMENT_ID_1", 100, (bool success) => { });}
      }

     if(GAME.CARGO_ALL == 5)
      {
        if (Social.localUser.authenticated)
        {Social.ReportProgress("ACHIEVEMENT_ID_2", 100, (bool success) => { });}
      }

     if(GAME.CARGO_ALL == 10)
      {
        if (Social.localUser.authenticated)
        {Social.ReportProgress("ACHIEVEMENT_ID_3", 100, (bool success) => { });}
      }

     if(GAME.CARGO_ALL == 20)
      {
        if (Social.localUser.authenticated)
        {Social.ReportProgress("ACHIEVEMENT_ID_4", 100, (bool success) => { });}
      }

     if(GAME.CARGO_ALL == 30)
      {
        if (Social.localUser.authenticated)
        {Social.ReportProgress("ACHIEVEMENT_ID_5", 100, (bool success) => { });}
      }

     if(GAME.CARGO_ALL == 50)
      {
        if (Social.localUser.authenticated)
        {Social.ReportProgress("ACHIEVEMENT_ID_6", 100, (bool success) => { });}
      }


     // The integer Random.Range excludes the upper bound, so this picks 0 to 5 and hits 1 with a
     // chance of 1 in 6. Rust grows by 0.2 only while it is below 1; a level of 0.9 becomes 1.1
     // and then stops.
     if(UnityEngine.Random.Range(0, 6) == 1)
      {
        if(GAME.RUST_LEVEL < 1)
        {
          GAME.RUST_LEVEL = GAME.RUST_LEVEL + 0.2f;
        }
      }


     // Picks 0 to 4, so one in five ordinary deliveries costs a respect point. Mafia deliveries
     // skip this loss and gain three points below instead.
     if(UnityEngine.Random.Range(0, 5) == 1)
     {
        if (!CARGO_MODE.MAFIA_CARGO_)
        {
        GAME.RESPECT = GAME.RESPECT - 1;
        GAME.SHOW_RESPECT = true;
        }
     }


     if(CARGO_MODE.MAFIA_CARGO_)
     {
       MAFIA_SERVICE_.V_MAFIA = 0;
       GAME.RESPECT = GAME.RESPECT + 3;
       GAME.SHOW_RESPECT = true;
     }

    // The mafia flag is cleared only after both checks above have read it.
    CARGO_MODE.MAFIA_CARGO_ = false;

    // Cargo generation is requested now, and again when the GENER_TIME_ITEMS countdown set at the
    // end of this method runs out.
    CARGO_MANAGER.SELECT_GRUZ = 0; 
    CARGO_MANAGER.GENERATE = 1;
    GAME.SAVE_GAME = true;

     GAME.BLUR_UI = false;
     CARGO_FINISH_UI.SetActive(false);
     CARGO_FINISH_UI_MAFIA.SetActive(false);
     ENGINE_RUN.SetActive(true);
     // Cargo bonuses and the body selection are zeroed so the next order starts fresh.
     CARGO_MODE.CARGO_BONUS_SPEED = 0;
     CARGO_MODE.CARGO_BONUS_HEIGHT = 0;
     CARGO_MODE.CARGO_BONUS_DANGER = 0;
     CARGO_MODE.CARGO_BONUS_XRUPK = 0;
     GAME.KUZOV_SELECT = 0;



     // Non-premium players see a rewarded ad if one is ready and a plain video otherwise. The
     // reward callback does nothing.
     if(MENU_MANAGER.PREMIUM_VERSION == false)
     {
      if(GameADS.IsReadyRewarded)
      {
      GameADS.ShowRewarded(() => {
                  
      });
      }
      else
      {
        GameADS.ShowVideo();
      }
     }

     GENER_TIME_ITEMS = 10;
   }

  /// <summary>
  /// Starts an ordinary cargo from the base held in CURRENT_PLACE. It removes mafia and item
  /// objects, moves the truck to that base's start point and heading, names the origin, clears dirt
  /// and switches to cargo mode.
  /// </summary>
  public void PICKUP_GRUZ()
   {    
     // Uses the same 1.1 time scale that EXIT_FINISH_CARGO sets.
     UnityEngine.Time.timeScale = 1.1f;

     GameObject[] mafia = GameObject.FindGameObjectsWithTag("MAFIA"); 
     foreach (GameObject m in mafia) Destroy(m);

     // Each listed place has a fixed start position and heading. Any other CURRENT_PLACE value,
     // such as 0, 7 or 8, leaves the truck where it is.
     if(CURRENT_PLACE == 1)
     {
      player.transform.position = new Vector3(1428, 29, 648);
      player.transform.eulerAngles = new Vector3(0, 180, 0);
     }

    if(CURRENT_PLACE == 2)
     {
      player.transform.position = new Vector3(1936, 18, 2344);
      player.transform.eulerAngles = new Vector3(0, -90, 0);
     }

    if(CURRENT_PLACE == 3)
     {
      player.transform.position = new Vector3(1658, 11, 1421);
      player.transform.eulerAngles = new Vector3(0, 90, 0);
     }

    if(CURRENT_PLACE == 4)
     {
      player.transform.position = new Vector3(779, 25.4f, 1849);
      player.transform.eulerAngles = new Vector3(0, -90, 0);
     }

    if(CURRENT_PLACE == 5)
     {
      player.transform.position = new Vector3(2870, -17.6f, 30);
      player.transform.eulerAngles = new Vector3(0, -180, 0);
     }

    if(CURRENT_PLACE == 6)
     {
      player.transform.position = new Vector3(820, 134, 460);
      player.transform.eulerAngles = new Vector3(0, -4f, 0);
     }

    if(CURRENT_PLACE == 9)
     {
      player.transform.position = new Vector3(2682, 8f, 2371);
      player.transform.eulerAngles = new Vector3(0, -212f, 0);
     }

    if(CURRENT_PLACE == 10)
     {
       player.transform.position = new Vector3(2590, -10.7f, 1067);
       player.transform.eulerAngles = new Vector3(0, 95f, 0);
     }

     if(CURRENT_PLACE == 99)
      {
        player.transform.position = new Vector3(6605.49f, 40.98f, 2595.69f);
        player.transform.eulerAngles = new Vector3(0, 449.427f, 0);
      }

     // An ordinary cargo starts at this base, so a pending mafia deal is dropped before
     // SET_DESTANATION, which would otherwise name the mafia place.
     CARGO_MODE.MAFIA_CARGO_ = false;
     SET_DESTANATION();

     GameObject[] items = GameObject.FindGameObjectsWithTag("ITEM"); 
       foreach (GameObject item in items) Destroy(item);

     Camera.main.GetComponent<ScreenFader>().enabled = true;

     GAME.TANKER_DIRT_ALPHA = 0;
     GAME.KUZOV_DIRT_ALPHA = 0;

     AudioSource.PlayClipAtPoint(CARGO_PICKUP_SND, Camera.main.transform.position);
     GARAGE_DOOR.SetActive(true);
     ZAPRKAVKA_UI.SetActive(false);
     // With CARGO_MODE at 1, OnTriggerStay ignores the truck, and Update and OnTriggerExit hide
     // this base's markers.
     GAME.CARGO_MODE  = 1;
     CARGO_MODE.PICKUP_GRUZ = 1;

     StartCoroutine(PICKUP_GRUZ_());

     // Cleared again after the coroutine starts. PICKUP_GRUZ_ does not read the flag, so it stays
     // false through the three-second wait.
     CARGO_MODE.MAFIA_CARGO_ = false;
   }



   /// <summary>
   /// Mafia pickup. Unlike PICKUP_GRUZ, it does not move the truck or clear MAFIA_CARGO_, so
   /// SET_DESTANATION can use MAFIA_SERVICE_.CURRENT_PLACE. It also zeroes MAFIA_SERVICE_.V_MAFIA
   /// here, as EXIT_FINISH_CARGO does at delivery.
   /// </summary>
   public void PICKUP_GRUZ_MAFIA_()
   {

     SET_DESTANATION();

     GameObject[] items = GameObject.FindGameObjectsWithTag("ITEM"); 
       foreach (GameObject item in items) Destroy(item);

     Camera.main.GetComponent<ScreenFader>().enabled = true;

     GAME.TANKER_DIRT_ALPHA = 0;
     GAME.KUZOV_DIRT_ALPHA = 0;

     AudioSource.PlayClipAtPoint(CARGO_PICKUP_SND, Camera.main.transform.position);
     GARAGE_DOOR.SetActive(true);
     ZAPRKAVKA_UI.SetActive(false);
     GAME.CARGO_MODE  = 1;
     MAFIA_SERVICE_.V_MAFIA = 0;
     CARGO_MODE.PICKUP_GRUZ = 1;

     StartCoroutine(PICKUP_GRUZ_MAFIA());
   }



   /// <summary>
   /// Cancels the cargo menu. It restarts the item countdown and enables ENGINE_RUN, but leaves
   /// V_BASE at 1, so the stop prompt does not return until the truck leaves the trigger and enters
   /// it again.
   /// </summary>
   public void OTMENA()
   {
     GENER_TIME_ITEMS = 10;

     GAME.BLUR_UI = false;

     ENGINE_RUN.SetActive(true);
     ZAPRKAVKA_UI.SetActive(false);
   }


   /// <summary>
   /// Until FIRST_GRUZ is saved as 1, this shows the first-cargo dialog instead; ACCEPT then saves
   /// the flag and runs the same parking steps.
   /// </summary>
   public void STOP_ENGINE()
   {   

     if(PlayerPrefs.GetInt("FIRST_GRUZ") == 1)
     {
     GAME.BLUR_UI = true;
     UI_STOP_ENGINE.SetActive(false);
     BRAKE_BUTTON.GetComponent<UnityEngine.UI.Image>().enabled = false;
     UI_CANVAS.SetActive(false);
    
     // Parks the truck with the engine off and the handbrake fully on; PICKUP_GRUZ_MAFIA's
     // coroutine sets both back.
     player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
     player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;

     V_BASE = 1;
     RCC_Camera.CHANGE_CAM  = 1;

       // For whole hours the ranges 7 to 11, 12 to 18, 19 to 23 and 0 to 6 do not overlap, so one
       // greeting is chosen. For example, hour 12 fails the morning test and passes the day test.
       // Any language other than the exact string RUSSIAN gets English.
       if(GAME.LANGUAGE == "RUSSIAN")
       {
        if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
        {
        WELCOME_TEXT.text = "Доброе утро! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
        }
        if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
        {
        WELCOME_TEXT.text = "Добрый день! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
        }
        if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
        {
        WELCOME_TEXT.text = "Добрый вечер! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
        }
        if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
        {
        WELCOME_TEXT.text = "Доброй ночи! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
        }
       }
       else
       {
        if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
        {
        WELCOME_TEXT.text = "Good morning! The freight forwarder LEADER CARGO welcomes you!";
        }
        if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
        {
        WELCOME_TEXT.text = "Good day! The freight forwarder LEADER CARGO welcomes you!";
        }
        if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
        {
        WELCOME_TEXT.text = "Good evening! The freight forwarder LEADER CARGO welcomes you!";
        }
        if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
        {
        WELCOME_TEXT.text = "Good night! The freight forwarder LEADER CARGO welcomes you!";
        }
       }

     // Every category is activated first, so CHANGE_INFOBOX works from the full list.
     for (int i = 0; i < CARGO_CATEGORY_LIST.Length; i++) {
     CARGO_CATEGORY_LIST[i].SetActive(true);
     }

     ZAPRKAVKA_UI.SetActive(true);

     CHANGE_INFOBOX();
     }
     else
     {
      UI_STOP_ENGINE.SetActive(false);
      FIRTS_GRUZ_UI.SetActive(true);
     }
   }


   /// <summary>
   /// Handler for the first-cargo dialog. It plays the accept sound and saves FIRST_GRUZ so later
   /// stops skip the dialog. It then repeats STOP_ENGINE's parking and menu steps, except that it
   /// leaves the car controller's engine and handbrake unchanged.
   /// </summary>
   public void ACCEPT()
   {
     AudioSource.PlayClipAtPoint(FIRTS_GRUZ_ACCEPT, Camera.main.transform.position);
     
     FIRTS_GRUZ_UI.SetActive(false);

     PlayerPrefs.SetInt("FIRST_GRUZ", 1);
     PlayerPrefs.Save();

     GAME.BLUR_UI = true;
     UI_STOP_ENGINE.SetActive(false);
     BRAKE_BUTTON.GetComponent<UnityEngine.UI.Image>().enabled = false;
     UI_CANVAS.SetActive(false);

     V_BASE = 1;
     RCC_Camera.CHANGE_CAM  = 1;

      if(GAME.LANGUAGE == "RUSSIAN")
      {
       if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
       {
       WELCOME_TEXT.text = "Доброе утро! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
       }
       if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
       {
       WELCOME_TEXT.text = "Добрый день! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
       }
       if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
       {
       WELCOME_TEXT.text = "Добрый вечер! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
       }
       if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
       {
       WELCOME_TEXT.text = "Доброй ночи! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
       }
      }
      else
      {
       if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
       {
       WELCOME_TEXT.text = "Good morning! The freight forwarder LEADER CARGO welcomes you!";
       }
       if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
       {
       WELCOME_TEXT.text = "Good day! The freight forwarder LEADER CARGO welcomes you!";
       }
       if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
       {
       WELCOME_TEXT.text = "Good evening! The freight forwarder LEADER CARGO welcomes you!";
       }
       if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
       {
       WELCOME_TEXT.text = "Good night! The freight forwarder LEADER CARGO welcomes you!";
       }
      }

     for (int i = 0; i < CARGO_CATEGORY_LIST.Length; i++) {
     CARGO_CATEGORY_LIST[i].SetActive(true);
     }

     ZAPRKAVKA_UI.SetActive(true);

     CHANGE_INFOBOX();
   }

  /// <summary>
  /// Runs on each physics step while a collider is inside. The non-short-circuit &amp; evaluates
  /// every condition, including the PlayerPrefs read, each time. The base reacts only outside cargo
  /// mode, with no blur, and after ZADANIE_1 is saved as 1.
  /// </summary>
  void OnTriggerStay(Collider car){
    if (car.gameObject.tag == "Player" & GAME.CARGO_MODE == 0 & GAME.BLUR_UI == false & PlayerPrefs.GetInt("ZADANIE_1") == 1)
     {
       // Markers turn green normally and red during a police chase. GAME.CARGO_MODE is already
       // known to be 0 from the outer test.
       if(DPS_PATRUL.CHASE == false & GAME.CARGO_MODE == 0)
       {
       SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1, 0f, 0.6f);
       SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1, 0f, 0.6f);
       gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1, 0f, 0.6f);
       SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1, 0f, 0.6f);
       }
       else
       {
       SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0f, 0f, 0.6f);
       SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0f, 0f, 0.6f);
       gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0f, 0f, 0.6f);
       SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0f, 0f, 0.6f);
       }

       // The prompt needs the truck nearly stopped (speed under 1), no open cargo menu and V_BASE
       // at 0. The place is recorded even when the first-cargo dialog or a mission suppresses the
       // prompt.
       if(player.GetComponent<RCC_CarControllerV3>().speed < 1 & !ZAPRKAVKA_UI.activeInHierarchy & V_BASE == 0)
       {
        RCC_Camera.CHANGE_CAM  = 1;
        if(!FIRTS_GRUZ_UI.activeInHierarchy && !MISSION_MANAGER.IN_MISSION)
        {
        UI_STOP_ENGINE.SetActive(true);
        }
        CURRENT_PLACE = CUR_PLACE;
       }
       else
       {
       UI_STOP_ENGINE.SetActive(false);
       }
     }
  }


  /// <summary>
  /// Leaving clears V_BASE for every base, hides the prompt and resets the tint. In cargo mode the
  /// markers are hidden at once instead of waiting for Update's sampled check.
  /// </summary>
  void OnTriggerExit(Collider car){
    if (car.gameObject.tag == "Player")
     {
       if(GAME.CARGO_MODE == 1)
       {
       GetComponent<SpriteRenderer>().enabled = false;
       SPR1.SetActive(false);
       SPR2.SetActive(false);
       SPR3.SetActive(false);
       }
       V_BASE = 0;
       SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
       SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
       gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
       SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
       UI_STOP_ENGINE.SetActive(false);
     }
  }


  /// <summary>
  /// Writes the origin name for the order into CARGO_MODE.GRUZ_OTKUDA, in Russian or English
  /// according to GAME.LANGUAGE. The name for CURRENT_PLACE is applied first; for a mafia cargo it
  /// is then overwritten by the name for MAFIA_SERVICE_.CURRENT_PLACE. Unlisted numbers leave the
  /// previous name in place.
  /// </summary>
  public void SET_DESTANATION()
  {

    if(GAME.LANGUAGE == "RUSSIAN")
    {
     if(CURRENT_PLACE == 1)
     {
       CARGO_MODE.GRUZ_OTKUDA = "с.Нижнегорское";
     }

     if(CURRENT_PLACE == 2)
     {
       CARGO_MODE.GRUZ_OTKUDA = "г. Южный";
     }

     if(CURRENT_PLACE == 3)
     {
       CARGO_MODE.GRUZ_OTKUDA = "г. Озерск";
     }

     if(CURRENT_PLACE == 4)
     {
       CARGO_MODE.GRUZ_OTKUDA = "Месторождение Северное";
     }

     if(CURRENT_PLACE == 5)
     {
       CARGO_MODE.GRUZ_OTKUDA = "Морской порт";
     }

     if(CURRENT_PLACE == 6)
     {
       CARGO_MODE.GRUZ_OTKUDA = "Медвежья гора";
     }

      if(CURRENT_PLACE == 9)
     {
       CARGO_MODE.GRUZ_OTKUDA = "Карьер \"Дружба\"";
     }

     if(CURRENT_PLACE == 10)
     {
       CARGO_MODE.GRUZ_OTKUDA = "с. Каменное";
     }

     if(CURRENT_PLACE == 99)
     {
       CARGO_MODE.GRUZ_OTKUDA = "г. Ноябрьск";
     }

     // The mafia list has no entry for 99, so a mafia place of 99, or any unlisted value, keeps
     // the name chosen from CURRENT_PLACE just above.
     if(CARGO_MODE.MAFIA_CARGO_)
     {
        if(MAFIA_SERVICE_.CURRENT_PLACE == 1)
        {
          CARGO_MODE.GRUZ_OTKUDA = "с.Нижнегорское";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 2)
        {
          CARGO_MODE.GRUZ_OTKUDA = "г. Южный";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 3)
        {
          CARGO_MODE.GRUZ_OTKUDA = "г. Озерск";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 4)
        {
          CARGO_MODE.GRUZ_OTKUDA = "Месторождение Северное";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 5)
        {
          CARGO_MODE.GRUZ_OTKUDA = "Морской порт";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 6)
        {
          CARGO_MODE.GRUZ_OTKUDA = "Медвежья гора";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 9)
        {
          CARGO_MODE.GRUZ_OTKUDA = "Карьер \"Дружба\"";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 10)
        {
          CARGO_MODE.GRUZ_OTKUDA = "с. Каменное";
        }

     }
     
    }
    else
    {
     // The English names follow the Russian list place for place, including the same mafia
     // override below.
     if(CURRENT_PLACE == 1)
     {
       CARGO_MODE.GRUZ_OTKUDA = "v. Nizhnegorskoye";
     }

     if(CURRENT_PLACE == 2)
     {
       CARGO_MODE.GRUZ_OTKUDA = "South city";
     }

     if(CURRENT_PLACE == 3)
     {
       CARGO_MODE.GRUZ_OTKUDA = "Ozersk city";
     }

     if(CURRENT_PLACE == 4)
     {
       CARGO_MODE.GRUZ_OTKUDA = "North oilfield";
     }

     if(CURRENT_PLACE == 5)
     {
       CARGO_MODE.GRUZ_OTKUDA = "Sea port";
     }

     if(CURRENT_PLACE == 6)
     {
       CARGO_MODE.GRUZ_OTKUDA = "Bear mountain";
     }

     if(CURRENT_PLACE == 9)
     {
       CARGO_MODE.GRUZ_OTKUDA = "Career";
     }

     if(CURRENT_PLACE == 10)
     {
       CARGO_MODE.GRUZ_OTKUDA = "v. Stone";
     }

     if(CURRENT_PLACE == 99)
     {
       CARGO_MODE.GRUZ_OTKUDA = "с. Noyabrsk";
     }

     if(CARGO_MODE.MAFIA_CARGO_)
     {
        if(MAFIA_SERVICE_.CURRENT_PLACE == 1)
        {
          CARGO_MODE.GRUZ_OTKUDA = "v. Nizhnegorskoye";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 2)
        {
          CARGO_MODE.GRUZ_OTKUDA = "South city";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 3)
        {
          CARGO_MODE.GRUZ_OTKUDA = "Ozersk city";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 4)
        {
          CARGO_MODE.GRUZ_OTKUDA = "North oilfield";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 5)
        {
          CARGO_MODE.GRUZ_OTKUDA = "Sea port";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 6)
        {
          CARGO_MODE.GRUZ_OTKUDA = "Bear mountain";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 9)
        {
          CARGO_MODE.GRUZ_OTKUDA = "Career";
        }

        if(MAFIA_SERVICE_.CURRENT_PLACE == 10)
        {
          CARGO_MODE.GRUZ_OTKUDA = "v. Stone";
        }

     }

    }
  }
 
}
