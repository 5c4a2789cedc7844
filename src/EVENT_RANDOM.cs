using UnityEngine;

/// <summary>
/// Each time the Player2-tagged car enters outside a mission, there is a chance to spawn one random
/// prefab from EVENTS as a child of this trigger.
/// </summary>
public class EVENT_RANDOM : MonoBehaviour
{
    private int h;
    private int rnd;
    public GameObject[] EVENTS;

    private void OnTriggerExit(Collider car)
    {
        if (!(car.gameObject.tag == "Player2"))
            return;
        RACIA_.EVENT_INZONE = false;
    }

    private void OnTriggerEnter(Collider car)
    {
        if (!(car.gameObject.tag == "Player2") || MISSION_MANAGER.IN_MISSION)
            return;
        // The chance that rnd is 1 is 1 in 6, 1 in 4 or 1 in 2, depending on GAME.EVENTS.
        if (GAME.EVENTS == 0)
            this.rnd = Random.Range(0, 6);
        if (GAME.EVENTS == 1)
            this.rnd = Random.Range(0, 4);
        if (GAME.EVENTS == 2)
            this.rnd = Random.Range(0, 2);
        if (this.rnd != 1)
            return;
        // Only the final pass matters: it calls Random.Range(0, EVENTS.Length), so rnd can be any
        // index.
        for (int index = 0; index < this.EVENTS.Length; ++index)
            this.rnd = Random.Range(0, index + 1);
        GameObject roadEvent = Object.Instantiate<GameObject>(this.EVENTS[this.rnd]);
        // Passing false keeps the prefab's stored local transform, now relative to this trigger.
        roadEvent.transform.SetParent(this.gameObject.transform, false);
        RACIA_.EVENT_INZONE = true;
    }
}
