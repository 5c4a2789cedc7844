/*
 * Every 200 frames, with a 50% chance and only within 100 units of the main camera, plays a sound
 * here and spawns SPARK 1.3 units lower.
 */
using UnityEngine;

public class SPARKLE : MonoBehaviour
{
    public AudioClip SOUND_EFFECT;
    private float rnd;
    public GameObject SPARK;

    void Update()
    {
        if (Time.frameCount % 200 == 0)
        {
            rnd = Random.Range(0, 2);
            if (rnd == 1 && Vector3.Distance(gameObject.transform.position, Camera.main.transform.position) < 100)
            {
                AudioSource.PlayClipAtPoint(SOUND_EFFECT, transform.position);
                Instantiate(SPARK, transform.position + new Vector3(0, -1.3f, 0), transform.rotation);
            }
        }
    }
}
