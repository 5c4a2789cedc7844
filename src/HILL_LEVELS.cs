/*
 * Drives one level button on the level selection menu. OnEnable reads the level's PlayerPrefs
 * state to lock, unlock or mark the button done, and adds 10 to HILL_MANAGER's season total for
 * each completed level. LOAD_LEVEL copies the inspector settings into CLIMB_MANAGMENT and
 * TRAFFIC_MANAGMENT statics and loads the CLIMB scene.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class HILL_LEVELS : MonoBehaviour
{

    public GameObject text;

    public static int ID;
    public int ID_;
    public bool SEASON_2;
    public bool SEASON_3;
    public string WEATHER_;
    public float TIME;
    public float TIME_;
    public float BENZ;
    public float FROST_LEVEL;
    public bool SNOW;
    public bool SNOW_TIME;
    public bool NEW_SKIN;
    public Sprite DONE_IMG;
    int OPEN;
    public static float BENZ__;
    public static float TIME__;

    public GameObject LOGO;
    public GameObject LOADING;
    /// <summary>
    /// Statics outlive the scene load. TIME goes to TIME_PO, SKY_TIME and TIME_; TIME_ reaches
    /// CLIMB_MANAGMENT.TIME through TIME__, and BENZ reaches BENZ_ through BENZ__.
    /// </summary>
    public void LOAD_LEVEL()
    {
        TIME__ = TIME_;
        BENZ__ = BENZ;
        CLIMB_MANAGMENT.TIME_PO = TIME;
        CLIMB_MANAGMENT.ID = ID_;
        TRAFFIC_MANAGMENT.SKY_TIME = TIME;
        CLIMB_MANAGMENT.SKY_WEATHER = WEATHER_;
        CLIMB_MANAGMENT.SNOW_ = SNOW;
        CLIMB_MANAGMENT.SNOW_TIME = SNOW_TIME;
        CLIMB_MANAGMENT.BENZ_ = BENZ__;
        CLIMB_MANAGMENT.TIME_ = TIME;
        CLIMB_MANAGMENT.TIME = TIME__;
        CLIMB_MANAGMENT.NEW_SKIN = NEW_SKIN;
        CLIMB_MANAGMENT.FROST_LEVEL = FROST_LEVEL;
        CLIMB_MANAGMENT.SEASON_2 = SEASON_2;
        CLIMB_MANAGMENT.SEASON_3 = SEASON_3;
        LOGO.SetActive(false);
        LOADING.SetActive(true);
        // RATE_AFTER_GAME only changes from 0 to 1; any other stored value is kept.
        if (PlayerPrefs.GetInt("RATE_AFTER_GAME") == 0)
        {
            PlayerPrefs.SetInt("RATE_AFTER_GAME", 1);
        }
        Application.LoadLevel("CLIMB");
    }
    void OnEnable()
    {
        // ID is static and shared, so every season 2 or 3 button that is enabled adds its offset
        // to the running value; the PlayerPrefs read below uses ID_ instead.
        if (SEASON_2) { ID += 22; }
        if (SEASON_3) { ID += 44; }
        // HILL plus ID_ stores 0 for a locked level, another value for a playable one and 2 for a
        // completed one; a missing key reads as 0.
        OPEN = PlayerPrefs.GetInt("HILL" + ID_);
        if (OPEN == 0)
        { this.gameObject.GetComponent<Button>().interactable = false; }
        else
        { this.gameObject.GetComponent<Button>().interactable = true; }
        if (OPEN == 2)
        {
            text.SetActive(false);
            this.gameObject.GetComponent<Image>().sprite = DONE_IMG;
            this.gameObject.GetComponent<Button>().interactable = true;
            this.gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            // Only completed levels score, 10 each, in the button's own season. A button with both
            // flags set adds to seasons 2 and 3.
            if (!SEASON_2 & !SEASON_3)
            { HILL_MANAGER.SCORES_SEASON_1 += 10; }
            if (SEASON_2)
            { HILL_MANAGER.SCORES_SEASON_2 += 10; }
            if (SEASON_3)
            { HILL_MANAGER.SCORES_SEASON_3 += 10; }
        }
    }
}
