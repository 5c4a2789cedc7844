/*
 * Moves the player between the summer and snow maps from a trigger point. While the player's car
 * stays inside, OnTriggerStay tints the markers and offers a stop-engine prompt. STOP_ENGINE then
 * shuts the engine, sets the handbrake, raises V_PAROM and opens the PAROM_UI dialog. From the
 * dialog, QUIT_ hands control back. TRAVEL instead charges 5000, flips the saved map and shows the
 * loading screen, then starts SHOW, which hides that screen after three real seconds and restores
 * the driving UI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PAROM_SERVICE: MonoBehaviour
{
    public GameObject CAM_SCREENF;
    public GameObject BACKGR_LOADING;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    public GameObject player;
    /// <summary>
    /// Set to 1 while the ferry dialog is open. It suppresses the stop-engine prompt until the
    /// player leaves the trigger.
    /// </summary>
    public static int V_PAROM;
    public GameObject UI_STOP_ENGINE;
    public GameObject UI_CANVAS;
    public GameObject UI_CANVAS2;
    public Image BRAKE_BUTTON;
    public GameObject ENGINE_RUN;
    public GameObject PAROM_UI;
    public GameObject SNOW_BUTTON;
    public GameObject SUMMER_BUTTON;
    public GameObject SNOW_TEXT;
    public GameObject SUMMER_TEXT;
    public Text MONEY;

    private IEnumerator SHOW()
    {
        // The wait uses real time, so it ends even when Time.timeScale is 0.
        yield return new WaitForSecondsRealtime(3f);
        this.CAM_SCREENF.GetComponent<ScreenFader>().enabled = true;
        this.BACKGR_LOADING.SetActive(false);
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        this.ENGINE_RUN.SetActive(true);
        // This fires once: only on arrival on the snow map while TUTORIAL_2 is still 0. The saved
        // 1 stops it from raising DAMAGE_SYSTEM.TUTORIAL2 again.
        if (PlayerPrefs.GetInt("TUTORIAL_2") == 0 & MAP_CHANGER.CURRENT_MAP_SNOW)
        {
            DAMAGE_SYSTEM.TUTORIAL2 = true;
            PlayerPrefs.SetInt("TUTORIAL_2", 1);
            PlayerPrefs.Save();
        }
        if (!MENU_MANAGER.PREMIUM_VERSION)
        {
            // When a rewarded ad is ready it is shown with an empty callback, so watching it
            // grants nothing. Otherwise a plain video ad is shown.
            if (GameADS.IsReadyRewarded)
            {
                GameADS.ShowRewarded(new UnityAction(delegate
                {
                }));
            }
            else
            {
                GameADS.ShowVideo();
            }
        }
        yield break;
    }

    public void TRAVEL()
    {
        TOD_Time.ADD_18HOUR = 1;
        this.UI_CANVAS2.SetActive(false);
        // The money is taken as soon as TRAVEL runs, before the map switch and the loading wait.
        GAME.PLAYER_MONEY -= 5000;
        // CURRENT_MAP toggles: 0 becomes 1 with CURRENT_MAP_SNOW on, and any other value becomes 0
        // with it off. The Save call writes the choice at once.
        if (PlayerPrefs.GetInt("CURRENT_MAP") == 0)
        {
            PlayerPrefs.SetInt("CURRENT_MAP", 1);
            MAP_CHANGER.CURRENT_MAP_SNOW = true;
        }
        else
        {
            PlayerPrefs.SetInt("CURRENT_MAP", 0);
            MAP_CHANGER.CURRENT_MAP_SNOW = false;
        }
        PlayerPrefs.Save();
        this.BACKGR_LOADING.SetActive(true);
        // This releases the handbrake that STOP_ENGINE set, so the car can move once loading ends.
        this.player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0f;
        this.PAROM_UI.SetActive(false);
        if (!MENU_MANAGER.PREMIUM_VERSION)
        {
            base.StartCoroutine(this.SHOW());
        }
        else
        {
            // SHOW shows no ad in the premium version, but it still ends the loading screen.
            base.StartCoroutine(this.SHOW());
        }
    }

    public void QUIT_()
    {
        this.player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0f;
        this.BRAKE_BUTTON.GetComponent<Image>().enabled = true;
        this.PAROM_UI.SetActive(false);
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        this.ENGINE_RUN.SetActive(true);
    }

    /// <summary>
    /// QUIT_ undoes what this sets: the handbrake, the hidden brake button, the blur and the open
    /// dialog.
    /// </summary>
    public void STOP_ENGINE()
    {
        GAME.BLUR_UI = true;
        this.UI_STOP_ENGINE.SetActive(false);
        this.BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        this.UI_CANVAS.SetActive(false);
        this.player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        this.player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;
        // While this stays 1, OnTriggerStay keeps the prompt hidden. Only OnTriggerExit clears it.
        PAROM_SERVICE.V_PAROM = 1;
        RCC_Camera.CHANGE_CAM = 1;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            this.MONEY.text = string.Empty + GAME.PLAYER_MONEY + " Руб";
        }
        else
        {
            this.MONEY.text = string.Empty + GAME.PLAYER_MONEY + " Rub";
        }
        // The dialog offers the map the player is not on: the summer button and text on the snow
        // map, and the snow ones on the summer map.
        if (MAP_CHANGER.CURRENT_MAP_SNOW)
        {
            this.SNOW_TEXT.SetActive(false);
            this.SUMMER_TEXT.SetActive(true);
            this.SUMMER_BUTTON.SetActive(true);
            this.SNOW_BUTTON.SetActive(false);
        }
        else
        {
            this.SNOW_TEXT.SetActive(true);
            this.SUMMER_TEXT.SetActive(false);
            this.SUMMER_BUTTON.SetActive(false);
            this.SNOW_BUTTON.SetActive(true);
        }
        this.PAROM_UI.SetActive(true);
    }

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            if (DPS_PATRUL.CHASE)
            {
                this.SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
                this.SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
                base.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
                this.SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
            }
            else
            {
                this.SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
                this.SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
                base.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
                this.SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
            }
            // The prompt shows only when every condition holds: speed under 1, V_PAROM at 0,
            // DPS_PATRUL.CHASE off, CARGO_MODE at 0, no passenger on board, ZADANIE_0 saved as 1
            // and no mission running. Any single failure hides it again.
            if (this.player.GetComponent<RCC_CarControllerV3>().speed < 1f & PAROM_SERVICE.V_PAROM == 0 & !DPS_PATRUL.CHASE & GAME.CARGO_MODE == 0 & !PASSENGER_SERVICE.PASSENGER_PICKUP & PlayerPrefs.GetInt("ZADANIE_0") == 1 & !MISSION_MANAGER.IN_MISSION)
            {
                RCC_Camera.CHANGE_CAM = 1;
                this.UI_STOP_ENGINE.SetActive(true);
            }
            else
            {
                this.UI_STOP_ENGINE.SetActive(false);
            }
        }
    }

    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            // Leaving the trigger lets the prompt appear on the next visit. It also whitens the
            // markers and hides a prompt left open.
            PAROM_SERVICE.V_PAROM = 0;
            this.SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            this.SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            base.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            this.SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            this.UI_STOP_ENGINE.SetActive(false);
        }
    }
}
