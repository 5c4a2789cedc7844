/*
 * Runs a paid rest stop for the player's car. While the car sits still inside this trigger,
 * OnTriggerStay offers a stop-engine prompt, STOP_ENGINE parks the car and opens the rest panel,
 * ZAPRAVKA starts resting, and Update then charges money and adds energy in small ticks until
 * GAME.SLEEP reaches 1. OTMENA either cancels a rest that is running or closes the panel and hands
 * control back. SLEEP_NOW marks an active rest and SLEEP counts time toward the next tick, while
 * the static V_STOYANKE and SLP expose the parked and ticking state. OnTriggerExit resets the stop
 * and sometimes rerolls the price.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Monetization;
using UnityEngine.Serialization;
using Crosstales.Radio;
using TMPro;

public class SLEEP_SERVICE : MonoBehaviour
{
    public GameObject CAMERA;
    public Text WELCOME_TEXT;
    public Image ICON;
    public Text PERCENT_ENERGY;
	public Text OTMENA_TEXT;
	public Text STATUS_TEXT;
	public AudioClip ZAPR_END_AUDIO;
    public GameObject ZAPR_BUTTON;
    public GameObject OTMENA_BUTTON2;
    public GameObject OTMENA_BUTTON;
    public Text MY_MONEY;
	public Text SLEEP_COST;
	public GameObject ENGINE_RUN;
	public GameObject ZAPRKAVKA_UI;
    public GameObject UI_CANVAS;
    public Image BRAKE_BUTTON;
    public GameObject UI_STOP_ENGINE;
    /// <summary>
    /// Set to 1 by STOP_ENGINE and back to 0 only in OnTriggerExit; while it is 1, OnTriggerStay
    /// will not offer the prompt again.
    /// </summary>
    public static int V_STOYANKE;

    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;

	/// <summary>
	/// Base price; each rest tick charges SLEEP_COST_ / 5 using integer division.
	/// </summary>
	private int SLEEP_COST_;
    /// <summary>
    /// Counts toward the next tick: it grows by 4 per second and fires when above 1, so from 0 a
    /// tick comes every 0.25 s, and starting at -1 delays the first tick to about 0.5 s.
    /// </summary>
    private float SLEEP;
    private int SLEEP_NOW;
    public Image SLEEP_POLOSA;
    public GameObject player;
    /// <summary>
    /// Set to 1 once ticks are being charged, and back to 0 after a cancel or on completion.
    /// </summary>
    public static int SLP;
    private int cost_rnd;
    /// <summary>
    /// Yaw in degrees for the resting camera spin; it is never reset, so a new rest continues from
    /// the last angle.
    /// </summary>
    private float yaw;

    private void Awake()
    {
        SLP = 0;
        SLEEP = -1;
        SLEEP_NOW = 0;
        ZAPRKAVKA_UI.SetActive(false);
        UI_STOP_ENGINE.SetActive(false);
        V_STOYANKE = 0;
        // Random.Range with ints excludes the upper bound, so the starting price is 6 to 19.
        SLEEP_COST_ = Random.Range(6, 20);
    }

    /// <summary>
    /// Parks the car with the engine off and the handbrake on, hides the driving UI and fills the
    /// rest panel. Setting GAME.BLUR_UI and V_STOYANKE keeps OnTriggerStay from showing the prompt
    /// while the panel is up.
    /// </summary>
    public void STOP_ENGINE()
    {
        GAME.BLUR_UI = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
        V_STOYANKE = 1;
        RCC_Camera.CHANGE_CAM = 1;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            SLEEP_COST.text = "" + SLEEP_COST_ + " " + "Руб";
            MY_MONEY.text = "" + GAME.PLAYER_MONEY + " " + "Руб";
            // Greeting by hour: 7–11 morning, 12–18 day, 19–23 evening, 0–6 night. The ranges are
            // tested in turn and the last match sets the text.
            if (TOD_Time.GAME_HOUR > 6 && TOD_Time.GAME_HOUR < 12)
            {
                WELCOME_TEXT.text = "Доброе утро! Место отдыха в вашем распоряжении!";
            }
            if (TOD_Time.GAME_HOUR > 11 && TOD_Time.GAME_HOUR < 19)
            {
                WELCOME_TEXT.text = "Добрый день! Место отдыха в вашем распоряжении!";
            }
            if (TOD_Time.GAME_HOUR > 18 && TOD_Time.GAME_HOUR < 24)
            {
                WELCOME_TEXT.text = "Добрый вечер! Место отдыха в вашем распоряжении!";
            }
            if (TOD_Time.GAME_HOUR >= 00 && TOD_Time.GAME_HOUR < 07)
            {
                WELCOME_TEXT.text = "Доброй ночи! Место отдыха в вашем распоряжении!";
            }
            // Whole percent: a GAME.SLEEP of 0.4567 rounds to 4567, and integer division by 100
            // gives 45.
            PERCENT_ENERGY.text = "Энергия: " + (int)Mathf.Round(GAME.SLEEP * 10000) / 100 + " %";
        }
        else
        {
            SLEEP_COST.text = "" + SLEEP_COST_ + " " + "Rub";
            MY_MONEY.text = "" + GAME.PLAYER_MONEY + " " + "Rub";
            if (TOD_Time.GAME_HOUR > 6 && TOD_Time.GAME_HOUR < 12)
            {
                WELCOME_TEXT.text = "Good morning! The place of rest is at your disposal!";
            }
            if (TOD_Time.GAME_HOUR > 11 && TOD_Time.GAME_HOUR < 19)
            {
                WELCOME_TEXT.text = "Good day! The place of rest is at your disposal!";
            }
            if (TOD_Time.GAME_HOUR > 18 && TOD_Time.GAME_HOUR < 24)
            {
                WELCOME_TEXT.text = "Good evening! The place of rest is at your disposal!";
            }
            if (TOD_Time.GAME_HOUR >= 00 && TOD_Time.GAME_HOUR < 07)
            {
                WELCOME_TEXT.text = "Good night! The place of rest is at your disposal!";
            }
            PERCENT_ENERGY.text = "Energy: " + (int)Mathf.Round(GAME.SLEEP * 10000) / 100 + " %";
        }
        SLEEP_POLOSA.GetComponent<Image>().fillAmount = GAME.SLEEP;
        ZAPR_BUTTON.SetActive(true);
        OTMENA_BUTTON.SetActive(true);
        ZAPRKAVKA_UI.SetActive(true);
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            OTMENA_TEXT.text = "Отмена";
            STATUS_TEXT.text = "Ожидание";
        }
        else
        {
            OTMENA_TEXT.text = "Cancel";
            STATUS_TEXT.text = "Waiting";
        }
        // A negative balance is drawn red, otherwise white.
        if (GAME.PLAYER_MONEY < 0)
        {
            MY_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
        }
        else
        {
            MY_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
        }
    }

	/// <summary>
	/// Cancel/quit button. The handbrake release and the camera reset run in both branches. If a
	/// rest is running, it stops the rest and returns the panel to waiting. Otherwise it closes the
	/// panel, sets GAME.SAVE_GAME and shows ENGINE_RUN.
	/// </summary>
	public void OTMENA(){
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        CAMERA.GetComponent<RCC_Camera>().enabled = true;
        Camera.main.transform.localRotation = Quaternion.Euler(-2, 0, 0);
        if (SLEEP_NOW == 1)
        {
            SLP = 0;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                OTMENA_TEXT.text = "Выход";
                SLEEP_NOW = 0;
                // Reset to 0 rather than -1, so a restarted rest ticks after about 0.25 s.
                SLEEP = 0;
                STATUS_TEXT.text = "Ожидание";
            }
            else
            {
                OTMENA_TEXT.text = "Quit";
                SLEEP_NOW = 0;
                SLEEP = 0;
                STATUS_TEXT.text = "Waiting";
            }
            ZAPR_BUTTON.SetActive(true);
            OTMENA_BUTTON.SetActive(true);
            OTMENA_BUTTON2.SetActive(false);
            GetComponent<AudioSource>().enabled = false;
            AudioSource.PlayClipAtPoint(ZAPR_END_AUDIO, Camera.main.transform.position);

        }
        else
        {
            GAME.SAVE_GAME = true;
            GAME.BLUR_UI = false;
            GetComponent<AudioSource>().enabled = false;
            ENGINE_RUN.SetActive(true);
            ZAPRKAVKA_UI.SetActive(false);
            OTMENA_BUTTON2.SetActive(false);
        }
    }

    /// <summary>
    /// Start button. It acts only while energy is below full and no rest is running, so repeated
    /// presses do nothing. Disabling RCC_Camera lets Update turn Camera.main, and OTMENA_BUTTON2
    /// replaces OTMENA_BUTTON as the way to stop.
    /// </summary>
    public void ZAPRAVKA(){
		if(GAME.SLEEP < 1 && SLEEP_NOW == 0){
            CAMERA.GetComponent<RCC_Camera>().enabled = false;
            OTMENA_BUTTON.SetActive(false);
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STATUS_TEXT.text = "Отдых";
            }
            else
            {
                STATUS_TEXT.text = "Rest";
            }
            GetComponent<AudioSource>().enabled = true;
            SLEEP_NOW = 1;
            ZAPR_BUTTON.SetActive(false);
            OTMENA_BUTTON2.SetActive(true);
        }
    }

    /// <summary>
    /// During an active rest, each frame refreshes the money display, turns the camera at 5 degrees
    /// per second and advances the tick counter.
    /// </summary>
    private void Update(){
		if (SLEEP_NOW == 1){
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                MY_MONEY.text = "" + GAME.PLAYER_MONEY + " " + "Руб";
                if (GAME.PLAYER_MONEY < 0)
                {
                    MY_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
                }
                else
                {
                    MY_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
                }
                WELCOME_TEXT.text = "Спокойной ночи!";
            }
            else
            {
                MY_MONEY.text = "" + GAME.PLAYER_MONEY + " " + "Rub";
                if (GAME.PLAYER_MONEY < 0)
                {
                    MY_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
                }
                else
                {
                    MY_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
                }
                WELCOME_TEXT.text = "Good night!";
            }
            Camera.main.transform.rotation = Quaternion.Euler(0, yaw, 0);
            yaw += Time.deltaTime * 5;
            SLEEP += Time.deltaTime * 4;
            // One tick charges SLEEP_COST_ / 5 (a price of 13 charges 2) and adds 0.01 energy, so
            // going from 0 to full takes 100 ticks, about 25 s. The percent shown is the value
            // before the increment.
            if (SLEEP > 1)
            {
                GAME.PLAYER_MONEY -= SLEEP_COST_ / 5;
                // Half of the ticks set TOD_Time.SET_HOUR to 1, which STREET_LIGHT checks before
                // rechecking its lamps.
                if (Random.Range(0, 2) == 1)
                {
                    TOD_Time.SET_HOUR = 1;
                }
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    PERCENT_ENERGY.text = "Энергия: " + (int)Mathf.Round(GAME.SLEEP * 10000) / 100 + " %";
                }
                else
                {
                    PERCENT_ENERGY.text = "Energy: " + (int)Mathf.Round(GAME.SLEEP * 10000) / 100 + " %";
                }
                SLP = 1;
                GAME.SLEEP += 0.01f;
                SLEEP_POLOSA.GetComponent<Image>().fillAmount = GAME.SLEEP;
                SLEEP = 0;
            }
            // On completion this clamps energy to exactly 1, reports the achievement if the user
            // is signed in, and shows a video ad on half of the finishes when not premium. It then
            // restores the camera and ends the rest. The panel stays open, and OTMENA's
            // non-resting branch later closes it.
            if (GAME.SLEEP >= 1)
            {
                if (UnityEngine.Social.localUser.authenticated == true)
                {
                    UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, (success) =>
                    {
                        
                    });
                }
                if (!MENU_MANAGER.PREMIUM_VERSION)
                {
                    int b = Random.Range(0, 2);
                    if (b == 1)
                    {
                        GameADS.ShowVideo();
                    }
                }
                SLP = 0;
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    WELCOME_TEXT.text = "Спасибо за выбор нашей парковки! Удачного пути!";
                    CAMERA.GetComponent<RCC_Camera>().enabled = true;
                    Camera.main.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    GAME.SLEEP = 1;
                    PERCENT_ENERGY.text = "Энергия: 100 %";
                    OTMENA_TEXT.text = "Готово";
                    STATUS_TEXT.text = "Ожидание";
                }
                else
                {
                    WELCOME_TEXT.text = "Thank you for choosing our parking! Have a good day!";
                    CAMERA.GetComponent<RCC_Camera>().enabled = true;
                    Camera.main.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    GAME.SLEEP = 1;
                    PERCENT_ENERGY.text = "Energy: 100 %";
                    OTMENA_TEXT.text = "Complete";
                    STATUS_TEXT.text = "Waiting";
                }
                SLEEP_NOW = 0;
                SLEEP = 0;
                GetComponent<AudioSource>().enabled = false;
                AudioSource.PlayClipAtPoint(ZAPR_END_AUDIO, Camera.main.transform.position);
            }
        }
	}

    /// <summary>
    /// While the player stays in the zone, the markers turn red if a chase or passenger pickup is
    /// active and green otherwise, both at 0.6 alpha.
    /// </summary>
    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            if (DPS_PATRUL.CHASE || PASSENGER_SERVICE.PASSENGER_PICKUP)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
            }
            else
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
            }
            // The prompt appears only if the car is nearly stopped, the panel is closed, the car
            // has not already parked here, no chase or pickup is active and no blurring UI is
            // open. Any failed condition hides it.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 && !ZAPRKAVKA_UI.activeInHierarchy && SLEEP_SERVICE.V_STOYANKE == 0 && !DPS_PATRUL.CHASE && !PASSENGER_SERVICE.PASSENGER_PICKUP && !GAME.BLUR_UI)
            {
                UI_STOP_ENGINE.SetActive(true);
                RCC_Camera.CHANGE_CAM = 1;
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    OTMENA_TEXT.text = "Выход";
                }
                else
                {
                    OTMENA_TEXT.text = "Quit";
                }

            }
            else
            {
                UI_STOP_ENGINE.SetActive(false);
            }
        }
    }
    /// <summary>
    /// The player leaving the zone clears the parked flag and the tick counter.
    /// </summary>
    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            V_STOYANKE = 0;
            SLEEP = -1;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
            // A 1 in 5 chance (value 1 out of 0–4) rerolls the price to 5–14, so it can change
            // between visits.
            cost_rnd = Random.Range(0, 5);
            if (cost_rnd == 1)
            {
                SLEEP_COST_ = Random.Range(5, 15);
            }
        }
    }
}
