/*
 * Drives one level button on the parking menu. OnEnable reads this ID's saved unlock flag and
 * medal, then sets the medal sprite and tint and the button's interactable state. It also adds the
 * medal's points to one of PARKING_MANAGER's static season totals, so those totals are only right
 * if they are zeroed before the buttons are enabled. LOAD_LEVEL copies the level's settings into
 * PARING_MANAGER statics, swaps the logo for the loading view and loads the PARKING scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PARKING_LEVELS : MonoBehaviour
{
    public int ID;
    public int NEED_ID;
    public Image MEDAL;
    public Sprite GOLD;
    public Sprite SILVER;
    public Sprite BRONZE;
    private int OPEN;
    private int MEDAL_;
    public bool NEED_TRAILER_;
    public int GOLD_TIME_;
    public int SILVER_TIME_;
    public int BRONZE_TIME_;
    public string WEATHER_;
    public float TIME;
    public GameObject LOGO;
    public GameObject LOADING;

    public void LOAD_LEVEL()
    {
        PARING_MANAGER.SKY_TIME = this.TIME;
        PARING_MANAGER.SKY_WEATHER = this.WEATHER_;
        PARING_MANAGER.NEED_TRAILER = this.NEED_TRAILER_;
        // Each medal limit gets 5 added before it is stored. For example, a GOLD_TIME_ of 60 is
        // stored as 60 + 5 = 65.
        PARING_MANAGER.GOLD_TIME = this.GOLD_TIME_ + 5;
        PARING_MANAGER.SILVER_TIME = this.SILVER_TIME_ + 5;
        PARING_MANAGER.BRONZE_TIME = this.BRONZE_TIME_ + 5;
        // A NEED_ID of 0 loads the level under its own ID. Otherwise NEED_ID goes into ID and this
        // button's ID goes into ID_2.
        if (this.NEED_ID == 0)
        {
            PARING_MANAGER.ID = this.ID;
        }
        else
        {
            PARING_MANAGER.ID = this.NEED_ID;
            PARING_MANAGER.ID_2 = this.ID;
        }
        this.LOGO.SetActive(false);
        this.LOADING.SetActive(true);
        // This only raises the flag from 0 to 1. Any value already above 0 is left as it is.
        if (PlayerPrefs.GetInt("RATE_AFTER_GAME") == 0)
        {
            PlayerPrefs.SetInt("RATE_AFTER_GAME", 1);
        }
        Application.LoadLevel("PARKING");
    }

    private void OnEnable()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key. A level that was never saved therefore
        // stays locked and has medal 0, which adds no points and keeps the sprite set in the
        // scene.
        this.OPEN = PlayerPrefs.GetInt("PARKING" + this.ID);
        this.MEDAL_ = PlayerPrefs.GetInt("PARKING_MEDAL" + this.ID);
        if (this.MEDAL_ == 1)
        {
            this.MEDAL.sprite = this.GOLD;
            // The season is chosen by ID: below 21 counts for season 1, 21 to 41 for season 2, and
            // 42 and up for season 3. For example, ID 25 with a silver medal adds 8 to
            // SCORES_SEASON_2.
            if (this.ID < 21)
            {
                PARKING_MANAGER.SCORES_SEASON_1 += 10;
            }
            if (this.ID > 20 && this.ID < 42)
            {
                PARKING_MANAGER.SCORES_SEASON_2 += 10;
            }
            if (this.ID > 41)
            {
                PARKING_MANAGER.SCORES_SEASON_3 += 10;
            }
        }
        if (this.MEDAL_ == 2)
        {
            this.MEDAL.sprite = this.SILVER;
            if (this.ID < 21)
            {
                PARKING_MANAGER.SCORES_SEASON_1 += 8;
            }
            if (this.ID > 20 && this.ID < 42)
            {
                PARKING_MANAGER.SCORES_SEASON_2 += 8;
            }
            if (this.ID > 41)
            {
                PARKING_MANAGER.SCORES_SEASON_3 += 8;
            }
        }
        if (this.MEDAL_ == 3)
        {
            this.MEDAL.sprite = this.BRONZE;
            if (this.ID < 21)
            {
                PARKING_MANAGER.SCORES_SEASON_1 += 5;
            }
            if (this.ID > 20 && this.ID < 42)
            {
                PARKING_MANAGER.SCORES_SEASON_2 += 5;
            }
            if (this.ID > 41)
            {
                PARKING_MANAGER.SCORES_SEASON_3 += 5;
            }
        }
        if (this.OPEN == 0)
        {
            this.gameObject.GetComponent<Button>().interactable = false;
        }
        else
        {
            this.gameObject.GetComponent<Button>().interactable = true;
        }
        // Medal values up to 3, including 0, show in white. Any higher stored value is drawn dark
        // at alpha 0.6, and PARKING_MANAGER treats such a value on levels 20 and 41 as a closed
        // next season.
        if (this.MEDAL_ < 4)
        {
            this.MEDAL.color = new Color(1f, 1f, 1f, 0.9f);
        }
        else
        {
            this.MEDAL.color = new Color(0f, 0f, 0f, 0.6f);
        }
    }
}
