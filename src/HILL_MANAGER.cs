/*
 * Pages the level menu through three seasons. NEXT and PREV step CURRENT_SEASON with wraparound,
 * zero the static totals and call OPEN_SEASON, which activates the chosen panel and then writes
 * its score label. Activating a panel runs OnEnable on its active HILL_LEVELS buttons, so the
 * total already holds 10 per completed level when the label is written. Seasons 2 and 3 show a
 * closed panel instead while the PlayerPrefs keys HILL21 and HILL43 are 0.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class HILL_MANAGER : MonoBehaviour {
    /// <summary>
    /// Filled by HILL_LEVELS.OnEnable; they are reset before each panel switch so a total counts
    /// only the openings since then.
    /// </summary>
    public static int SCORES_SEASON_1;
    public static int SCORES_SEASON_2;
    public static int SCORES_SEASON_3;
    public AudioClip CLICK;
    public Text SCORES_SEASON1;
    public Text SCORES_SEASON2;
    public Text SCORES_SEASON3;
    int CURRENT_SEASON;
    public GameObject SEASON1;
    public GameObject SEASON2;
    public GameObject SEASON3;
    public GameObject CLOSED_SEASON; public GameObject CLOSED_SEASON_ADD_2; public GameObject CLOSED_SEASON_ADD_3;
    public void NEXT()
    {
        SCORES_SEASON_1 = 0;
        SCORES_SEASON_2 = 0;
        SCORES_SEASON_3 = 0;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        // From season 3, the next season is 1.
        CURRENT_SEASON++;
        if (CURRENT_SEASON > 3)
        { CURRENT_SEASON = 1; }

        OPEN_SEASON();
    }
    public void PREV()
    {
        SCORES_SEASON_1 = 0;
        SCORES_SEASON_2 = 0;
        SCORES_SEASON_3 = 0;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        // From season 1, the previous season is 3.
        CURRENT_SEASON--;
        if (CURRENT_SEASON < 1)
        { CURRENT_SEASON = 3; }

        OPEN_SEASON();
    }

    void OPEN_SEASON()
    {
        if (CURRENT_SEASON == 1)
        {
            SEASON1.SetActive(true);
            SEASON2.SetActive(false);
            SEASON3.SetActive(false);
            CLOSED_SEASON.SetActive(false);
            CLOSED_SEASON_ADD_3.SetActive(false);
            CLOSED_SEASON_ADD_2.SetActive(false);

            CLOSED_SEASON.SetActive(false);
            if (GAME.LANGUAGE == "RUSSIAN")
            { SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " очков"; }
            else
            { SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " scores"; }
        }
        if (CURRENT_SEASON == 2)
        {
            SEASON1.SetActive(false);
            SEASON2.SetActive(true);
            SEASON3.SetActive(false);
            CLOSED_SEASON.SetActive(false);
            CLOSED_SEASON_ADD_3.SetActive(false);
            CLOSED_SEASON_ADD_2.SetActive(false);

            if (GAME.LANGUAGE == "RUSSIAN")
            { SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " очков"; }
            else
            { SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " scores"; }
        }
        if (CURRENT_SEASON == 3)
        {
            SEASON1.SetActive(false);
            SEASON2.SetActive(false);
            SEASON3.SetActive(true);
            CLOSED_SEASON.SetActive(false);
            CLOSED_SEASON_ADD_3.SetActive(false);
            CLOSED_SEASON_ADD_2.SetActive(false);

            if (GAME.LANGUAGE == "RUSSIAN")
            { SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " очков"; }
            else
            { SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " scores"; }
        }
        // The lock check runs after the switch. With HILL21 at 0, the season 2 panel is turned off
        // again and the closed panel with its season 2 part is shown. The panel was active for a
        // moment, so its buttons have already added to SCORES_SEASON_2.
        if (PlayerPrefs.GetInt("HILL21") == 0 & SEASON2.activeInHierarchy)
        {
            SEASON2.SetActive(false);
            CLOSED_SEASON.SetActive(true);
            CLOSED_SEASON_ADD_2.SetActive(true);
            CLOSED_SEASON_ADD_3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("HILL43") == 0 & SEASON3.activeInHierarchy)
        {
            SEASON3.SetActive(false);
            CLOSED_SEASON.SetActive(true);
            CLOSED_SEASON_ADD_3.SetActive(true);
            CLOSED_SEASON_ADD_2.SetActive(false);


        }
    }
    /// <summary>
    /// Every panel starts hidden, so activating season 1 in OPEN_SEASON runs its buttons' OnEnable
    /// on zeroed totals.
    /// </summary>
    void Start() {
        SCORES_SEASON_1 = 0;
        SCORES_SEASON_2 = 0;
        SCORES_SEASON_3 = 0;
        SEASON1.SetActive(false);
        SEASON2.SetActive(false);
        SEASON3.SetActive(false);
        CLOSED_SEASON.SetActive(false);
        CLOSED_SEASON_ADD_3.SetActive(false);
        CLOSED_SEASON_ADD_2.SetActive(false);
        CURRENT_SEASON = 1;
        OPEN_SEASON();
    }
}
