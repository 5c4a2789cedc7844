using UnityEngine;

public class EVENT_GENERATOR : MonoBehaviour
{
    public GameObject PREFAB;
    private int rolled;
    private int Rnd;

    /// <summary>
    /// Rolls once for a chance to spawn PREFAB when the Player2-tagged car enters the trigger
    /// outside a mission.
    /// </summary>
    private void OnTriggerEnter(Collider car)
    {
        // rolled allows one roll per visit, and the exit handler re-arms it.
        if (!(car.gameObject.tag == "Player2" & this.rolled == 0 & !MISSION_MANAGER.IN_MISSION))
            return;
        // GAME.EVENTS sets the odds that Rnd equals 1: 1 in 5 for setting 0, 1 in 3 for 1, and 1
        // in 2 for 2. For any other setting, Rnd keeps its previous value.
        if (GAME.EVENTS == 0)
            this.Rnd = Random.Range(0, 5);
        if (GAME.EVENTS == 1)
            this.Rnd = Random.Range(0, 3);
        if (GAME.EVENTS == 2)
            this.Rnd = Random.Range(0, 2);
        this.rolled = 1;
        if (this.Rnd != 1)
            return;
        RACIA_.EVENT_INZONE = true;
        if (!MAP_CHANGER.CURRENT_MAP_SNOW)
        {
            Object.Instantiate<GameObject>(this.PREFAB, this.transform.position, this.PREFAB.transform.rotation);
        }
        else
        {
            // On a snow map the spawn uses the prefab's own stored position instead of this
            // trigger's position.
            Object.Instantiate<GameObject>(this.PREFAB, this.PREFAB.transform.position, this.PREFAB.transform.rotation);
        }
    }

    private void OnTriggerExit(Collider car)
    {
        if (!(car.gameObject.tag == "Player2") || this.rolled != 1)
            return;
        // Leaving the trigger re-arms the roll and clears the in-zone flag, but only after a roll
        // happened.
        this.rolled = 0;
        RACIA_.EVENT_INZONE = false;
    }
}
