/*
 * Shows one of three rally season panels, cycled with wrap-around by NEXT and PREV.
 * RALLY_LEVELS.OnEnable adds to the static season totals, so each switch zeroes them before
 * activating a panel and writes that season's localized total afterward. Season 2 or 3 is replaced
 * by a closed panel when the stored medal for level ID 20 or 41, respectively, is 4.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RALLY_MANAGER : MonoBehaviour
{
  public AudioClip CLICK;
  public Text SCORES_SEASON1;
  public Text SCORES_SEASON2;
  public Text SCORES_SEASON3;
  /// <summary>
  /// Ranges from 1 to 3: Start sets 1, NEXT wraps 3 to 1 and PREV wraps 1 to 3.
  /// </summary>
  private int CURRENT_SEASON;
  public GameObject SEASON1;
  public GameObject SEASON2;
  public GameObject SEASON3;
  public GameObject CLOSED_SEASON ;
  public GameObject CLOSED_SEASON_ADD_2 ;
  public GameObject CLOSED_SEASON_ADD_3 ;
  public static int SCORES_SEASON_1; 
  public static int SCORES_SEASON_2; 
  public static int SCORES_SEASON_3; 

  public void NEXT(){
    // Zeroed first because every enabled level button adds its medal points again; without this,
    // the totals would pile up on each switch.
    SCORES_SEASON_1 = 0;
    SCORES_SEASON_2 = 0;
    SCORES_SEASON_3 = 0;
    AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
    CURRENT_SEASON = CURRENT_SEASON + 1;
    if(CURRENT_SEASON > 3)
    {
      CURRENT_SEASON = 1;
    }
    OPEN_SEASON ();
  }
  public void PREV(){
    // Zeroed for the same reason as in NEXT.
    SCORES_SEASON_1 = 0;
    SCORES_SEASON_2 = 0;
    SCORES_SEASON_3 = 0;
    AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
    CURRENT_SEASON = CURRENT_SEASON - 1;
    if(CURRENT_SEASON < 1)
    {
      CURRENT_SEASON = 3;
    }
    OPEN_SEASON ();
  }
  private void OPEN_SEASON(){
    // A lock below applies only when that season's panel is the one showing.
    if (CURRENT_SEASON == 1) {
      SEASON1.SetActive (true);
      SEASON2.SetActive (false);
      SEASON3.SetActive (false);
      CLOSED_SEASON.SetActive (false);
      CLOSED_SEASON_ADD_3.SetActive (false);
      CLOSED_SEASON_ADD_2.SetActive (false);
      if (GAME.LANGUAGE == "RUSSIAN") {
        SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " очков";
      } else {
        SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " scores";
      }
    }
    if (CURRENT_SEASON == 2) {
      SEASON1.SetActive (false);
      SEASON2.SetActive (true);
      SEASON3.SetActive (false);
      CLOSED_SEASON.SetActive (false);
      CLOSED_SEASON_ADD_3.SetActive (false);
      CLOSED_SEASON_ADD_2.SetActive (false);
      if (GAME.LANGUAGE == "RUSSIAN") {
        SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " очков";
      } else {
        SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " scores";
      }
    }
    if (CURRENT_SEASON == 3) {
      SEASON1.SetActive (false);
      SEASON2.SetActive (false);
      SEASON3.SetActive (true);
      CLOSED_SEASON.SetActive (false);
      CLOSED_SEASON_ADD_3.SetActive (false);
      CLOSED_SEASON_ADD_2.SetActive (false);
      if (GAME.LANGUAGE == "RUSSIAN") {
        SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " очков";
      } else {
        SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " scores";
      }
    }

    // A stored medal of 4 for level ID 20 swaps the season 2 panel for the closed panel plus its
    // season 2 extra; the season 2 total text was already written above.
    if (PlayerPrefs.GetInt ("RALLY_MEDAL20") == 4 && SEASON2.activeInHierarchy) {
      SEASON2.SetActive (false);
      CLOSED_SEASON.SetActive (true);
      CLOSED_SEASON_ADD_2.SetActive (true);
      CLOSED_SEASON_ADD_3.SetActive (false);
    }
	  // The same lock for season 3, keyed on the stored medal of level ID 41 and showing the
	  // season 3 extra.
	  if (PlayerPrefs.GetInt ("RALLY_MEDAL41") == 4 && SEASON3.activeInHierarchy) {
		SEASON3.SetActive (false);
        CLOSED_SEASON.SetActive (true);
	    CLOSED_SEASON_ADD_3.SetActive (true);
		CLOSED_SEASON_ADD_2.SetActive (false);
	  }
  }
  /// <summary>
  /// Begins from a clean state, with totals zeroed and every panel hidden, then opens season 1.
  /// </summary>
  void Start () {
    SCORES_SEASON_1 = 0;
    SCORES_SEASON_2 = 0;
    SCORES_SEASON_3 = 0;
    SEASON1.SetActive (false);
    SEASON2.SetActive (false);
    SEASON3.SetActive (false);
    CLOSED_SEASON.SetActive (false);
    CLOSED_SEASON_ADD_3.SetActive (false);
    CLOSED_SEASON_ADD_2.SetActive (false);
    CURRENT_SEASON = 1;
    OPEN_SEASON ();
  }

}
