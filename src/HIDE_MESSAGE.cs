/*
 * Deactivates its GameObject after a delay: timer drops by 3000 per second, so the default 0.5
 * runs out on the first frame and CLIMB_MODE's 8000 lasts about 2.7 s.
 */
using UnityEngine;

public class HIDE_MESSAGE : MonoBehaviour
{
    float timer;
    public bool CLIMB_MODE;
    void OnEnable()
    {
        timer = 0.5f;

        if (CLIMB_MODE)
        { timer = 8000; }
    }
    void Update()
    {
        if (timer > 0)
        {

            timer -= Time.deltaTime * 3000;
            if (timer < 0.1f)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
