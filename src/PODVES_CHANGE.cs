/*
 * Moves a WheelCollider's center up or down on this object, for the rear or front axle as chosen
 * by the BACK and FRONT flags. CHANGE copies a slider value into a static height on CTO_UPGRADE
 * and applies it at once. APPY writes both static heights to PlayerPrefs and applies the saved
 * value. EXIT, APPLY and Start reapply the last saved value, and RESET zeroes both statics and the
 * center.
 */
using UnityEngine;
using UnityEngine.UI;

public class PODVES_CHANGE : MonoBehaviour
{
    /// <summary>
    /// BACK and FRONT pick which saved key and slider this instance uses; if both are set, the
    /// FRONT branch runs last and its value stays on the collider.
    /// </summary>
    public bool BACK;
    public bool FRONT;

    public Slider BACK_SLIDER;
    public Slider FRONT_SLIDER;

    /// <summary>
    /// Zeroes both shared heights, not only this axle's, so a following APPY saves 0 under both
    /// keys.
    /// </summary>
    public void RESET()
    {
        CTO_UPGRADE.BACK_WHEELS_HEIGHT = 0;
        CTO_UPGRADE.FRONT_WHEELS_HEIGHT = 0;
        
        if(BACK)
        {
            this.gameObject.GetComponent<WheelCollider>().center = new Vector3(0,0,0);
        }
        if (FRONT)
        {
            this.gameObject.GetComponent<WheelCollider>().center = new Vector3(0, 0, 0);
        }
    }
    /// <summary>
    /// Drops unsaved slider changes by restoring the last saved height; PlayerPrefs.GetFloat
    /// returns 0 when the key was never written.
    /// </summary>
    public void EXIT()
    {
        if (BACK)
        {
            this.gameObject.GetComponent<WheelCollider>().center = new Vector3(0, PlayerPrefs.GetFloat("BACK_WHEELS"), 0);
        }
        if (FRONT)
        {
            this.gameObject.GetComponent<WheelCollider>().center = new Vector3(0, PlayerPrefs.GetFloat("FRONT_WHEELS"), 0);
        }
    }
    /// <summary>
    /// Saves both static heights before reading them back, so the collider gets exactly the stored
    /// value: a slider at 0.2 is saved, then the center becomes (0, 0.2, 0).
    /// </summary>
    public void APPY()
    {
        PlayerPrefs.SetFloat("BACK_WHEELS", CTO_UPGRADE.BACK_WHEELS_HEIGHT);
        PlayerPrefs.SetFloat("FRONT_WHEELS", CTO_UPGRADE.FRONT_WHEELS_HEIGHT);
        PlayerPrefs.Save();
        if(BACK)
        {
            this.gameObject.GetComponent<WheelCollider>().center = new Vector3(0, PlayerPrefs.GetFloat("BACK_WHEELS"), 0);
        }
        if (FRONT)
        {
            this.gameObject.GetComponent<WheelCollider>().center = new Vector3(0, PlayerPrefs.GetFloat("FRONT_WHEELS"), 0);
        }
    }
    public void CHANGE()
    {
        if (BACK)
        {
            CTO_UPGRADE.BACK_WHEELS_HEIGHT = BACK_SLIDER.value;
            this.gameObject.GetComponent<WheelCollider>().center = new Vector3(0, CTO_UPGRADE.BACK_WHEELS_HEIGHT, 0);
        }
        if (FRONT)
        {
            CTO_UPGRADE.FRONT_WHEELS_HEIGHT = FRONT_SLIDER.value;
            this.gameObject.GetComponent<WheelCollider>().center = new Vector3(0, CTO_UPGRADE.FRONT_WHEELS_HEIGHT, 0);
        }
    }
    public void APPLY()
    {
        if (BACK)
        {
            this.gameObject.GetComponent<WheelCollider>().center = new Vector3(0, PlayerPrefs.GetFloat("BACK_WHEELS"), 0);
        }
        if (FRONT)
        {
            this.gameObject.GetComponent<WheelCollider>().center = new Vector3(0, PlayerPrefs.GetFloat("FRONT_WHEELS"), 0);
        }
    }

    void Start()
    {
        if (BACK)
        {
            this.gameObject.GetComponent<WheelCollider>().center = new Vector3(0, PlayerPrefs.GetFloat("BACK_WHEELS"), 0);
        }
        if (FRONT)
        {
            this.gameObject.GetComponent<WheelCollider>().center = new Vector3(0, PlayerPrefs.GetFloat("FRONT_WHEELS"), 0);
        }
    }
}
