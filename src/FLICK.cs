using UnityEngine;

/// <summary>
/// Makes a light pulse by raising the intensity to just over 2 and lowering it to under 0.1, at 3
/// units per second.
/// </summary>
public class FLICK : MonoBehaviour
{
    public float time;
    private bool falling;

    private void Update()
    {
        // The light's intensity is set before the change, so it always lags the timer by one
        // frame.
        this.gameObject.GetComponent<Light>().intensity = this.time;
        if (!this.falling)
        {
            this.time += Time.deltaTime * 3f;
            if (this.time > 2f)
                this.falling = true;
        }
        if (!this.falling)
            return;
        this.time -= Time.deltaTime * 3f;
        if (this.time >= 0.1f)
            return;
        // Going from 0.1 to 2 takes about 0.63 seconds in each direction.
        this.falling = false;
    }
}
