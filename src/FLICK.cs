using UnityEngine;

public class FLICK : MonoBehaviour
{
    public float time;
    private bool bal;

    private void Update()
    {
        // Uses last frame's value, so the change made below shows next frame.
        this.gameObject.GetComponent<Light>().intensity = this.time;
        if (!this.bal)
        {
            // Rises at 3 per second to just over 2, then falls below 0.1. One full cycle takes
            // about 1.3 s.
            this.time += Time.deltaTime * 3f;
            if ((double)this.time > 2.0)
                this.bal = true;
        }
        if (!this.bal)
            return;
        this.time -= Time.deltaTime * 3f;
        if ((double)this.time >= 0.100000001490116)
            return;
        this.bal = false;
    }
}
