using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills a fear bar while the car goes faster than 60. When the bar is full, it completes the
/// episode and stops.
/// </summary>
public class FEAR_UI : MonoBehaviour
{
    private float timer_fear;
    public Image polosa;
    public AudioClip scream;
    private int rnd;

    private void OnEnable()
    {
        this.polosa.fillAmount = this.timer_fear;
    }

    private void Update()
    {
        if (RCC_CarControllerV3.CAR_SPEED > 60f)
        {
            // Called each frame, so the scream has a 1-in-60 chance per frame while speeding.
            this.rnd = Random.Range(0, 60);
            if (this.rnd == 1)
                AudioSource.PlayClipAtPoint(this.scream, Camera.main.transform.position);
            // Filling takes about 20 seconds of speeding, and the check below fires just past
            // 0.99.
            this.timer_fear += Time.deltaTime / 20f;
            this.polosa.fillAmount = this.timer_fear;
            if (this.timer_fear <= 0.99f)
                return;
            MISSION_CONTROL.COMPLETE_EP = 1;
            this.enabled = false;
        }
        else
        {
            if (this.timer_fear <= 0f)
                return;
            this.polosa.fillAmount = this.timer_fear;
            // It drains more slowly, taking 50 seconds to empty. The bar shows the value from
            // before this step, and the timer can end slightly below zero.
            this.timer_fear -= Time.deltaTime / 50f;
        }
    }
}
