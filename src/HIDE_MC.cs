/*
 * Shows a mission bonus popup. Enabling it hides UI, plays a sound, restarts its Animator, prints
 * MISSION_MANAGER's bonus money and XP, adds both to GAME's totals and saves them to PlayerPrefs.
 * Update then counts SHOW_TIME down from 5 seconds, makes one ad call for non-premium players,
 * brings UI back and deactivates the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class HIDE_MC : MonoBehaviour
{
    public GameObject UI;
    private float SHOW_TIME;
    public AudioClip POPUP_SND;
    public Text MONEY; public Text XP;
    /// <summary>
    /// g limits the ad to one per showing: OnEnable sets it to 0 and the timeout sets it to 1.
    /// </summary>
    private int g;
    private int paid;
    void OnEnable()
    {
        paid = 0;
        g = 0;
        UI.SetActive(false);
        SHOW_TIME = 5;
        if (POPUP_SND != null)
        {
            AudioSource.PlayClipAtPoint(POPUP_SND, Camera.main.transform.position);
        }
        if (gameObject.GetComponent<Animator>())
        {
            // Turning the Animator off and back on restarts its animation each time the popup
            // appears.
            gameObject.GetComponent<Animator>().enabled = false;
            gameObject.GetComponent<Animator>().enabled = true;
        }
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            MONEY.text = "+ " + MISSION_MANAGER.BONUS_MONEY + " Руб";
            // BONUS_XP is multiplied by 10000 / 100, which is 100, and rounded: a bonus of 0.25
            // shows as + 25% XP.
            XP.text = "+ " + Mathf.Round(MISSION_MANAGER.BONUS_XP * 10000 / 100) + "% Опыта";
        }
        else
        {
            MONEY.text = "+ " + MISSION_MANAGER.BONUS_MONEY + " Rub";
            XP.text = "+ " + Mathf.Round(MISSION_MANAGER.BONUS_XP * 10000 / 100) + "% XP";
        }
        // paid is zeroed at the top of OnEnable, so the reward is credited on every enable.
        if (paid == 0)
        {
            GAME.PLAYER_MONEY += MISSION_MANAGER.BONUS_MONEY;
            
            GAME.PLAYER_XP += MISSION_MANAGER.BONUS_XP;
            PlayerPrefs.SetInt("PLAYER_MONEY", GAME.PLAYER_MONEY);
            PlayerPrefs.SetFloat("PLAYER_XP", GAME.PLAYER_XP);
            PlayerPrefs.Save();
            paid = 1;
        }
    }
    void Update()
    {
        if (SHOW_TIME > 0)
        {

            SHOW_TIME -= Time.deltaTime;
            // The popup closes once less than 0.1 s remains, about 4.9 s after it was enabled.
            if (SHOW_TIME < 0.1f)
            {
                if (!MENU_MANAGER.PREMIUM_VERSION)
                {
                    if (g == 0)
                    {
                        if (GameADS.IsReadyRewarded)
                        { GameADS.ShowRewarded(() => { }); }
                        else
                        { GameADS.ShowVideo(); }
                    }
                    g = 1;
                }
                if (gameObject.GetComponent<Animator>())
                {
                    gameObject.GetComponent<Animator>().enabled = false;
                }
                SHOW_TIME = 5;
                // UI is restored before the popup deactivates itself, undoing the hide done in
                // OnEnable.
                UI.SetActive(true);
                gameObject.SetActive(false);
            }
        }
    }
}
