/*
 * A trigger zone that, while the player's car is inside it, tints its own sprite and three linked
 * sprites green. Once the car is almost stopped and no mafia session, patrol chase or cargo is
 * active, it shows the stop-engine prompt and records a place number for the current sector in
 * MAFIA_SERVICE_.CURRENT_PLACE. MAFIA_SERVICE_.STOP_ENGINE sets V_MAFIA to 1, which keeps the
 * prompt hidden until the car leaves. Leaving restores the tint, hides the prompt and sets V_MAFIA
 * back to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class MAFIA_SERVICE : MonoBehaviour
{
    public GameObject SPR1, SPR2, SPR3;
    GameObject player;
    GameObject UI_STOP_ENGINE;
    GameObject MAFIA_UI;

    public int CUR_PLACE;

    void Start()
    {
        player = GAME.PLAYER;
        // GameObject.Find only returns active objects, so both UI objects must be active when
        // Start runs or these references end up null.
        UI_STOP_ENGINE = GameObject.Find("Canvas/EVENTS/ENGINE_STOP_MAFIA");
        MAFIA_UI = GameObject.Find("Canvas/EVENTS/MAFIA_SERVICE");
    }

    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);

            // The prompt appears only if all five checks hold: speed under 1, mafia screen closed,
            // no session (V_MAFIA 0), no chase and no cargo.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & !MAFIA_UI.activeInHierarchy & MAFIA_SERVICE_.V_MAFIA == 0 & !DPS_PATRUL.CHASE & GAME.CARGO_MODE == 0)
            {
                UI_STOP_ENGINE.SetActive(true);
                // Each sector maps to a place number, so sector 3 records place 1 and sector 9
                // records place 10; any other sector leaves the previous value in place.
                if (GAME.CURRENT_SECTOR == 3) { MAFIA_SERVICE_.CURRENT_PLACE = 1; }
                if (GAME.CURRENT_SECTOR == 4) { MAFIA_SERVICE_.CURRENT_PLACE = 6; }
                if (GAME.CURRENT_SECTOR == 2) { MAFIA_SERVICE_.CURRENT_PLACE = 5; }
                if (GAME.CURRENT_SECTOR == 11) { MAFIA_SERVICE_.CURRENT_PLACE = 4; }
                if (GAME.CURRENT_SECTOR == 5) { MAFIA_SERVICE_.CURRENT_PLACE = 9; }
                if (GAME.CURRENT_SECTOR == 6) { MAFIA_SERVICE_.CURRENT_PLACE = 3; }
                if (GAME.CURRENT_SECTOR == 7) { MAFIA_SERVICE_.CURRENT_PLACE = 2; }
                if (GAME.CURRENT_SECTOR == 9) { MAFIA_SERVICE_.CURRENT_PLACE = 10; }
            }
            else
            {
                // Hides the prompt again as soon as any check fails, for example when the car
                // speeds back up past 1.
                UI_STOP_ENGINE.SetActive(false);
            }


        }
    }

    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            // Resetting V_MAFIA here is what lets the prompt appear on the next visit.
            MAFIA_SERVICE_.V_MAFIA = 0;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
        }
    }
}
