/*
 * Destroys its object once the player is more than 450 units away, checking only on every 400th
 * frame.
 */
using UnityEngine;

public class EVENT_DIST_DESTROYED : MonoBehaviour
{
    private GameObject player;
    private float dist;

    private void Awake()
    {
        this.player = GAME.PLAYER;
    }

    private void Update()
    {
        // Spaces out the distance test; at 60 frames per second that is about once every 6.7
        // seconds.
        if (Time.frameCount % 400 != 0)
            return;
        this.dist = Vector3.Distance(gameObject.transform.position, this.player.transform.position);
        if (this.dist <= 450f)
            return;
        Object.Destroy(this.gameObject);
    }
}
