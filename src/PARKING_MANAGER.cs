/*
 * Shows one season page of the parking menu at a time. NEXT and PREV step CURRENT_SEASON around
 * the ring 1, 2, 3 and call OPEN_SEASON, which shows the chosen page and writes its point total in
 * Russian or English. The totals are static fields that level buttons fill from their OnEnable.
 * Every switch therefore zeroes them first, and the newly shown page rebuilds its own total.
 * Season 2 or 3 is swapped for a closed panel while the saved medal of level 20 or level 41 is
 * above 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class PARKING_MANAGER : MonoBehaviour
{
    public AudioClip CLICK;
    public Text SCORES_SEASON1;
    public Text SCORES_SEASON2;
    public Text SCORES_SEASON3;
    private int CURRENT_SEASON;
    public GameObject SEASON1;
    public GameObject SEASON2;
    public GameObject SEASON3;
    public GameObject CLOSED_SEASON;
    public GameObject CLOSED_SEASON_ADD_2;
    public GameObject CLOSED_SEASON_ADD_3;
    /// <summary>
    /// PARKING_LEVELS.OnEnable adds 10, 8 or 5 points here per gold, silver or bronze medal. The
    /// field is cleared before each page switch.
    /// </summary>
    public static int SCORES_SEASON_1;
    public static int SCORES_SEASON_2;
    public static int SCORES_SEASON_3;

    public void NEXT()
    {
        PARKING_MANAGER.SCORES_SEASON_1 = 0;
        PARKING_MANAGER.SCORES_SEASON_2 = 0;
        PARKING_MANAGER.SCORES_SEASON_3 = 0;
        AudioSource.PlayClipAtPoint(this.CLICK, Camera.main.transform.position);
        // This wraps past the last page: from season 3, 3 + 1 = 4 is over 3, so the page goes back
        // to 1.
        this.CURRENT_SEASON++;
        if (this.CURRENT_SEASON > 3)
        {
            this.CURRENT_SEASON = 1;
        }
        this.OPEN_SEASON();
    }

    public void PREV()
    {
        PARKING_MANAGER.SCORES_SEASON_1 = 0;
        PARKING_MANAGER.SCORES_SEASON_2 = 0;
        PARKING_MANAGER.SCORES_SEASON_3 = 0;
        AudioSource.PlayClipAtPoint(this.CLICK, Camera.main.transform.position);
        // From season 1, 1 - 1 = 0 is under 1, so the page wraps to 3.
        this.CURRENT_SEASON--;
        if (this.CURRENT_SEASON < 1)
        {
            this.CURRENT_SEASON = 3;
        }
        this.OPEN_SEASON();
    }

    private void OPEN_SEASON()
    {
        // SetActive(true) on an inactive page runs OnEnable on the active components beneath it
        // before returning. The total read just after it therefore already holds the medals that
        // page's buttons added.
        if (this.CURRENT_SEASON == 1)
        {
            this.SEASON1.SetActive(true);
            this.SEASON2.SetActive(false);
            this.SEASON3.SetActive(false);
            this.CLOSED_SEASON.SetActive(false);
            this.CLOSED_SEASON_ADD_3.SetActive(false);
            this.CLOSED_SEASON_ADD_2.SetActive(false);
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                this.SCORES_SEASON1.text = " " + PARKING_MANAGER.SCORES_SEASON_1 + " очков";
            }
            else
            {
                this.SCORES_SEASON1.text = " " + PARKING_MANAGER.SCORES_SEASON_1 + " scores";
            }
        }
        if (this.CURRENT_SEASON == 2)
        {
            this.SEASON1.SetActive(false);
            this.SEASON2.SetActive(true);
            this.SEASON3.SetActive(false);
            this.CLOSED_SEASON.SetActive(false);
            this.CLOSED_SEASON_ADD_3.SetActive(false);
            this.CLOSED_SEASON_ADD_2.SetActive(false);
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                this.SCORES_SEASON2.text = " " + PARKING_MANAGER.SCORES_SEASON_2 + " очков";
            }
            else
            {
                this.SCORES_SEASON2.text = " " + PARKING_MANAGER.SCORES_SEASON_2 + " scores";
            }
        }
        if (this.CURRENT_SEASON == 3)
        {
            this.SEASON1.SetActive(false);
            this.SEASON2.SetActive(false);
            this.SEASON3.SetActive(true);
            this.CLOSED_SEASON.SetActive(false);
            this.CLOSED_SEASON_ADD_3.SetActive(false);
            this.CLOSED_SEASON_ADD_2.SetActive(false);
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                this.SCORES_SEASON3.text = " " + PARKING_MANAGER.SCORES_SEASON_3 + " очков";
            }
            else
            {
                this.SCORES_SEASON3.text = " " + PARKING_MANAGER.SCORES_SEASON_3 + " scores";
            }
        }
        // This runs after the page was shown and its total written. A saved PARKING_MEDAL20 above
        // 3 then hides season 2 and shows the closed panel with its season 2 part. The
        // activeInHierarchy test keeps it from firing while another page is showing.
        if (PlayerPrefs.GetInt("PARKING_MEDAL20") > 3 & this.SEASON2.activeInHierarchy)
        {
            this.SEASON2.SetActive(false);
            this.CLOSED_SEASON.SetActive(true);
            this.CLOSED_SEASON_ADD_2.SetActive(true);
            this.CLOSED_SEASON_ADD_3.SetActive(false);
        }
        // The same rule applies to season 3, keyed on the saved medal of level 41.
        if (PlayerPrefs.GetInt("PARKING_MEDAL41") > 3 & this.SEASON3.activeInHierarchy)
        {
            this.SEASON3.SetActive(false);
            this.CLOSED_SEASON.SetActive(true);
            this.CLOSED_SEASON_ADD_3.SetActive(true);
            this.CLOSED_SEASON_ADD_2.SetActive(false);
        }
    }

    private void Start()
    {
        // Everything starts hidden. SetActive(true) on an already active object does not fire
        // OnEnable, so this makes OPEN_SEASON's activation of season 1 a real one. The totals are
        // zeroed, as in NEXT, so that activation counts each medal once.
        PARKING_MANAGER.SCORES_SEASON_1 = 0;
        PARKING_MANAGER.SCORES_SEASON_2 = 0;
        PARKING_MANAGER.SCORES_SEASON_3 = 0;
        this.SEASON1.SetActive(false);
        this.SEASON2.SetActive(false);
        this.SEASON3.SetActive(false);
        this.CLOSED_SEASON.SetActive(false);
        this.CLOSED_SEASON_ADD_3.SetActive(false);
        this.CLOSED_SEASON_ADD_2.SetActive(false);
        this.CURRENT_SEASON = 1;
        this.OPEN_SEASON();
    }
}
