/*
 * Holds the shared mafia-stop state in two statics, CURRENT_PLACE and V_MAFIA, along with the
 * handlers for the mafia screen's buttons. STOP_ENGINE opens the screen, hides the driving UI,
 * turns the engine off, applies the handbrake and sets V_MAFIA to 1. OTMENA releases the
 * handbrake, turns ENGINE_RUN back on, closes the screen and destroys every object tagged MAFIA.
 * Because the state is static, the Start of any instance resets it for all of them.
 */
using UnityEngine;
using UnityEngine.UI;

public class MAFIA_SERVICE_ : MonoBehaviour
{
    public GameObject ENGINE_RUN;
    public GameObject MAFIA_UI;
    public GameObject UI_CANVAS;
    public UnityEngine.UI.Image BRAKE_BUTTON;
    public GameObject UI_STOP_ENGINE;
    public GameObject player;
    public static int CURRENT_PLACE;
    public static int V_MAFIA;

    // Start is called before the first frame update
    void Start()
    {
        // Static values persist across scene loads, so they are cleared explicitly here.
        V_MAFIA = 0;
        CURRENT_PLACE = 0;
    }

    public void HIDE_UI()
    {
        MAFIA_UI.SetActive(false);
    }

  public void OTMENA()
    {
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
        MAFIA_UI.SetActive(false);
        CARGO_MANAGER.SELECT_GRUZ = 0;
        // Removes every MAFIA-tagged object that is in the scene, whichever scene it came from.
        GameObject[] GO_MAFIA = GameObject.FindGameObjectsWithTag("MAFIA");
        foreach (GameObject _GO_MAFIA in GO_MAFIA)
        {
            Destroy(_GO_MAFIA);
        }


    }

    public void STOP_ENGINE()
    {
        MAFIA_UI.SetActive(true);
        GAME.BLUR_UI = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
        V_MAFIA = 1;
        RCC_Camera.CHANGE_CAM = 1;
    }
}
