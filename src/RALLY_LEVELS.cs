/*
 * Backs one rally level button. On enable it reads the unlock flag and medal stored in PlayerPrefs
 * under keys built from ID, then sets the medal sprite and tint. It enables the button only when
 * the level is unlocked and adds the medal's points to the static season total chosen by ID.
 * LOAD_LEVEL copies this level's snow flag, time, weather and medal times into RALLY_MANAGMENT and
 * PARING_MANAGER statics, shows the loading object and loads the RALLY scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class RALLY_LEVELS : MonoBehaviour {

  public int ID;
  public int REAL_ID;
  public bool SNOW;
  public Image MEDAL;
  public Sprite GOLD;
  public Sprite SILVER;
  public Sprite BRONZE;
  private int OPEN;
  private int MEDAL_;
  public int GOLD_TIME_;
  public int SILVER_TIME_;
  public int BRONZE_TIME_;
  public string WEATHER_;
  public float TIME;
  public GameObject LOGO;
  public GameObject LOADING;

  public void LOAD_LEVEL(){

    if(SNOW)
    {
      RALLY_MANAGMENT.SNOW_ACTIVE = 1;
    }
    else
    {
      RALLY_MANAGMENT.SNOW_ACTIVE = 0;
    }
    PARING_MANAGER.SKY_TIME = TIME;
    RALLY_MANAGMENT.SKY_WEATHER = WEATHER_;
    RALLY_MANAGMENT.GOLD_TIME = GOLD_TIME_;
    RALLY_MANAGMENT.SILVER_TIME = SILVER_TIME_;
    RALLY_MANAGMENT.BRONZE_TIME = BRONZE_TIME_;
    // IDs below 42 are passed directly as RALLY_MANAGMENT.ID. From 42 up, REAL_ID is sent as ID
    // and the button's own ID goes to ID2, so ID 45 with REAL_ID 3 gives ID 3 and ID2 45.
    if(ID < 42)
    {
      RALLY_MANAGMENT.ID = ID;     
    }
    else 
    {
      RALLY_MANAGMENT.ID = REAL_ID;
      RALLY_MANAGMENT.ID2 = ID;
    }
    LOGO.SetActive (false);
    LOADING.SetActive (true);
    SceneManager.LoadScene("RALLY");

    

  }
  void OnEnable () {
    OPEN = PlayerPrefs.GetInt("RALLY"+ID);
    MEDAL_ = PlayerPrefs.GetInt ("RALLY_MEDAL"+ID);
    // Medals 1, 2 and 3 add 10, 8 and 5 points to season 1 for IDs below 21, to season 2 for 21-41
    // and to season 3 above 41. For example, gold on ID 3 and bronze on ID 7 make season 1 total
    // 15. Totals grow on every enable, so RALLY_MANAGER zeroes them before showing a panel.
    if(MEDAL_ == 1)
    {
      MEDAL.sprite = GOLD;
      if (ID < 21) {
        RALLY_MANAGER.SCORES_SEASON_1 = RALLY_MANAGER.SCORES_SEASON_1 + 10;
      }
      if (ID < 42 & ID > 20) {
        RALLY_MANAGER.SCORES_SEASON_2 = RALLY_MANAGER.SCORES_SEASON_2 + 10;
      }
      if (ID > 41) {
        RALLY_MANAGER.SCORES_SEASON_3 = RALLY_MANAGER.SCORES_SEASON_3 + 10;
      }
    }
    if(MEDAL_ == 2)
    {
      MEDAL.sprite = SILVER;
      if (ID < 21) {
        RALLY_MANAGER.SCORES_SEASON_1 = RALLY_MANAGER.SCORES_SEASON_1 + 8;
      }
      if (ID < 42 & ID > 20) {
        RALLY_MANAGER.SCORES_SEASON_2 = RALLY_MANAGER.SCORES_SEASON_2 + 8;
      }
      if (ID > 41) {
        RALLY_MANAGER.SCORES_SEASON_3 = RALLY_MANAGER.SCORES_SEASON_3 + 8;
      }
    }
    if(MEDAL_ == 3)
    {
      MEDAL.sprite = BRONZE;
      if (ID < 21) {
        RALLY_MANAGER.SCORES_SEASON_1 = RALLY_MANAGER.SCORES_SEASON_1 + 5;
      }
      if (ID < 42 & ID > 20) {
        RALLY_MANAGER.SCORES_SEASON_2 = RALLY_MANAGER.SCORES_SEASON_2 + 5;
      }
      if (ID > 41) {
        RALLY_MANAGER.SCORES_SEASON_3 = RALLY_MANAGER.SCORES_SEASON_3 + 5;
      }
    }
    // A stored 0, which is also what GetInt returns for a missing key, locks the button.
    if(OPEN == 0)
    {
      gameObject.GetComponent<Button>().interactable = false;
    }
    else {
      gameObject.GetComponent<Button>().interactable = true;
    }

    // A stored medal of 4 or more gets the dark translucent tint; anything lower gets the light
    // one.
    if(MEDAL_ < 4) {
      MEDAL.color = new Color(1, 1, 1, 0.9f);
    } else {
      MEDAL.color = new Color(0, 0, 0, 0.6f);
    }

    
    
  }
}
