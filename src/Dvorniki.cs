/*
 * Runs windscreen wipers on the car it sits on. A joystick button toggles the shared SWITCH, and a
 * stopped engine forces it off and also turns off both headlight beams. Each frame SWITCH then
 * picks what is shown: either the moving wipers, with their animators and sound, or the resting
 * pair DVORN_LEFT1 and DVORN_RIGHT1.
 */
using UnityEngine;

public class Dvorniki : MonoBehaviour
{
    /// <summary>
    /// Static, so all instances share one wiper state, and the Awake of any instance resets it to
    /// off.
    /// </summary>
    public static bool SWITCH;
    private float timer;
    private int stop_time;
    public GameObject DVORN_LEFT;
    public GameObject DVORN_RIGHT;
    public GameObject DVORN_LEFT1;
    public GameObject DVORN_RIGHT1;

    private void Awake()
    {
        Dvorniki.SWITCH = false;
        this.gameObject.GetComponent<AudioSource>().enabled = false;
    }

    private void Update()
    {
        if (GAME.JOYSTICK_ENABLE == 1 && Input.GetButtonUp("DVORNIKI_JOYSTICK"))
        {
            Debug.Log(Dvorniki.SWITCH);
            Dvorniki.SWITCH = !Dvorniki.SWITCH;
        }
        // This check runs after the toggle in the same frame, so pressing the button while the
        // engine is off is undone before anything is shown.
        if (!gameObject.GetComponent<RCC_CarControllerV3>().engineRunning)
        {
            Dvorniki.SWITCH = false;
            this.gameObject.GetComponent<RCC_CarControllerV3>().lowBeamHeadLightsOn = false;
            this.gameObject.GetComponent<RCC_CarControllerV3>().highBeamHeadLightsOn = false;
        }
        if (Dvorniki.SWITCH)
        {
            this.gameObject.GetComponent<AudioSource>().enabled = true;
            this.DVORN_LEFT1.SetActive(false);
            this.DVORN_RIGHT1.SetActive(false);
            this.DVORN_LEFT.SetActive(true);
            this.DVORN_RIGHT.SetActive(true);
            // Animators and sound run only while SWITCH is on; the other branch disables them
            // again.
            this.DVORN_LEFT.GetComponent<Animator>().enabled = true;
            this.DVORN_RIGHT.GetComponent<Animator>().enabled = true;
        }
        else
        {
            if (Dvorniki.SWITCH)
                return;
            this.gameObject.GetComponent<AudioSource>().enabled = false;
            this.DVORN_LEFT.SetActive(false);
            this.DVORN_RIGHT.SetActive(false);
            this.DVORN_LEFT1.SetActive(true);
            this.DVORN_RIGHT1.SetActive(true);
            this.DVORN_LEFT.GetComponent<Animator>().enabled = false;
            this.DVORN_RIGHT.GetComponent<Animator>().enabled = false;
        }
    }
}
