/*
 * Runs one property trigger zone and the buy and rent screens. While the Player car is inside,
 * OnTriggerStay puts this zone's number and price in CURRENT_HOUSE_NEW and CURRENT_HOUSE_COST,
 * tints the zone sprites and offers the stop-engine prompt when the car is still. STOP_ENGINE
 * opens the buy screen or the owned screen, where BUY_, GET_MONEY and QUIT_ act on the house those
 * statics name. PlayerPrefs keeps ownership under HOUSE_ plus the number, 1 for owned, and rent
 * waiting to be collected under HOUSE_ARENDA plus the number.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class HOUSE_SERVICE : MonoBehaviour
{


    public GameObject HOUSE_UI;

    /// <summary>
    /// Makes the screen fill run once per visit; OnTriggerExit clears it.
    /// </summary>
    bool read_info;
    public GameObject SPR1; public GameObject SPR2; public GameObject SPR3;
    public GameObject player;

    public int CURRENT_HOUSE;
    public int CURRENT_PRICE;
    public int CURRENT_ARENDA;
    public string CURRENT_TYPE;
    /// <summary>
    /// V_HOUSE is 1 while a house screen is open. That suppresses the stop-engine prompt until the
    /// player leaves a house trigger.
    /// </summary>
    public static int V_HOUSE;
    public static bool NEW_DAY;
    public GameObject UI_STOP_ENGINE;
    public GameObject UI_CANVAS;
    public Image BRAKE_BUTTON;
    public Text TYPE_TEXT; public Text TYPE_TEXT2; public Text AVIABLE_; public Text PRICE_TEXT; public Text ARENDA_TEXT; public Text ARENDA_TEXT2;
    public GameObject ENGINE_RUN;
    public GameObject FORMAP_ICO;

    public GameObject BUY_UI;
    public Button BUY_BUTTON;
    public Button GET_BUTTON;
   public static int CURRENT_HOUSE_NEW;
   public static int CURRENT_HOUSE_COST;
    int buy_;


    /// <summary>
    /// Tints the map icon red while this zone's house is unowned and green once it is owned.
    /// </summary>
    private void OnEnable()
    {
        if (PlayerPrefs.GetInt("HOUSE_" + CURRENT_HOUSE) == 0)
        {
            FORMAP_ICO.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
        }
        else
        {
            FORMAP_ICO.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 1);
        }
    }
    /// <summary>
    /// Leaves the car with the engine off and the handbrake on. HOUSE_ at 0 opens the buy screen
    /// and at 1 the owned screen; any other value opens neither.
    /// </summary>
    public void STOP_ENGINE()
    {
        GAME.BLUR_UI = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
        V_HOUSE = 1;
        RCC_Camera.CHANGE_CAM = 1;
        if (PlayerPrefs.GetInt("HOUSE_" + CURRENT_HOUSE_NEW) == 0)
        {
            BUY_UI.SetActive(true);
        }
        if (PlayerPrefs.GetInt("HOUSE_" + CURRENT_HOUSE_NEW) == 1)
        {
            HOUSE_UI.SetActive(true);
        }
    }
    public void GET_MONEY()
    {
        // Stored rent is paid out in full and the key is set to 0. Example: 1500 stored adds 1500
        // to PLAYER_MONEY, and the label then reads 0 Rub.
        GAME.PLAYER_MONEY += PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW);
        PlayerPrefs.SetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW, 0);
        if (GAME.LANGUAGE == "RUSSIAN")
        { AVIABLE_.text = PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) + " Руб"; }
        else
        { AVIABLE_.text = PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) + " Rub"; }
        GAME.SAVE_GAME = true;
        GET_BUTTON.interactable = false;
        if (!MENU_MANAGER.PREMIUM_VERSION)
        {
            // Range(0, 2) gives 0 or 1, so a non-premium player gets a video on about half of
            // collections.
            int sss = UnityEngine.Random.Range(0, 2);
            if (sss == 0)
            {

              GameADS.ShowVideo();
            }
        }
    }
    public void BUY_()
    {

        // Example: with 50000 money and a cost of 30000, 20000 is left and the house is marked
        // owned; with less money nothing changes and the buy screen stays open.
        if (GAME.PLAYER_MONEY >= CURRENT_HOUSE_COST)
        {
            GAME.PLAYER_MONEY -= CURRENT_HOUSE_COST;
            PlayerPrefs.SetInt("HOUSE_" + CURRENT_HOUSE_NEW, 1);
            GAME.SAVE_GAME = true;
            BUY_UI.SetActive(false);
            HOUSE_UI.SetActive(true);
            // Calling OnEnable directly retints the map icon for the new owned state.
            OnEnable();
            if (PlayerPrefs.GetInt("HOUSE_" + CURRENT_HOUSE) == 0)
               {
                FORMAP_ICO.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
            }
            else
            {
                FORMAP_ICO.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 1);
            }
        }
        // The ad step runs whether or not the purchase went through.
        if (!MENU_MANAGER.PREMIUM_VERSION)
        {
            if (GameADS.IsReadyRewarded)
            { GameADS.ShowRewarded(() => { }); }
            else
            { GameADS.ShowVideo(); }
        }

    }
    public void QUIT_()
    {
        // V_HOUSE stays 1 until the car leaves the trigger, so the stop-engine prompt stays hidden
        // until then.
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
        BUY_UI.SetActive(false);
        HOUSE_UI.SetActive(false);
    }
    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
			
            // Written on every stay step, so the statics always name the zone the car stayed in
            // last.
            CURRENT_HOUSE_NEW = CURRENT_HOUSE;
            CURRENT_HOUSE_COST = CURRENT_PRICE;
            if (DPS_PATRUL.CHASE)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
            }
            else
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                this.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
            }
            // The prompt needs a speed below 1, no house screen open and no chase; otherwise it is
            // hidden on every step.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & V_HOUSE == 0 & DPS_PATRUL.CHASE == false)
            {
                if (read_info == false)
                {
                    // Money is checked only on the first fill of a visit, so the buy button does
                    // not follow changes to PLAYER_MONEY while the car stays.
                    if (GAME.PLAYER_MONEY >= CURRENT_HOUSE_COST)
                    {
                        BUY_BUTTON.interactable = true;
                        BUY_BUTTON.GetComponent<Image>().color = new Color(0.75f, 0.75f, 0.75f, 1);
                    }
                    else
                    {
                        BUY_BUTTON.GetComponent<Image>().color = new Color(1, 0, 0, 1);
                        BUY_BUTTON.interactable = false;
                    }
                    if (GAME.LANGUAGE == "RUSSIAN")
                    { AVIABLE_.text = PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) + " Руб"; }
                    else
                    {
                        AVIABLE_.text = PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) + " Rub";
                        // The type is translated in place, so it stays English on later visits.
                        if (CURRENT_TYPE == "Квартира") { CURRENT_TYPE = "Apartment"; }
                        if (CURRENT_TYPE == "Частный дом") { CURRENT_TYPE = "Private house"; }
                        if (CURRENT_TYPE == "Коттедж") { CURRENT_TYPE = "Cottage"; }
                        if (CURRENT_TYPE == "Гараж") { CURRENT_TYPE = "Garage"; }
                        if (CURRENT_TYPE == "Склад") { CURRENT_TYPE = "Stock"; }
                    }

                    if (PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) > 0)
                    { GET_BUTTON.interactable = true; }
                    else
                    { GET_BUTTON.interactable = false; }
                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        PRICE_TEXT.text = CURRENT_HOUSE_COST + " Руб";
                        TYPE_TEXT.text = CURRENT_TYPE;
                        TYPE_TEXT2.text = CURRENT_TYPE;
                        ARENDA_TEXT.text = "+ " + CURRENT_ARENDA + " Руб / День";
                        ARENDA_TEXT2.text = "+ " + CURRENT_ARENDA + " Руб / День";
                    }
                    else
                    {
                        PRICE_TEXT.text = CURRENT_HOUSE_COST + " Rub";
                        TYPE_TEXT.text = CURRENT_TYPE;
                        TYPE_TEXT2.text = CURRENT_TYPE;
                        ARENDA_TEXT.text = "+ " + CURRENT_ARENDA + " Rub / Day";
                        ARENDA_TEXT2.text = "+ " + CURRENT_ARENDA + " Rub / Day";
                    }
                    read_info = true;
                }
                UI_STOP_ENGINE.SetActive(true);
            }
            else
            { UI_STOP_ENGINE.SetActive(false); }
        }
    }
    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            // Clearing V_HOUSE and read_info lets the next visit refill the screen and show the
            // prompt again.
            V_HOUSE = 0;
            read_info = false;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            UI_STOP_ENGINE.SetActive(false);

        }

    }
}
