/*
 * Trigger that can raise a hint when a collider tagged Player2 enters. It needs no pending HINT,
 * no DPS_PATRUL chase, no mission and GAME.HINTS_ set to 1, and then maps HINT_TYPE_ to a number
 * from 1 to 10.
 */
using UnityEngine;

public class HINT_ : MonoBehaviour {
    public static int HINT_TYPE;
    int RND;
    public static bool HINT;
    public string HINT_TYPE_;
    void OnTriggerEnter(Collider car)
    {
        if (car.gameObject.tag == "Player2" & HINT == false & DPS_PATRUL.CHASE == false & MISSION_MANAGER.IN_MISSION == false & GAME.HINTS_ == 1 )
        {
            // Range(0, 8) returns 0 to 7, so RND == 1 is a 1 in 8 chance. An unlisted HINT_TYPE_
            // keeps the previous HINT_TYPE but still sets HINT.
            RND = UnityEngine.Random.Range(0, 8);
            if (RND == 1)
            {
                if (HINT_TYPE_ == "WASH") { HINT_TYPE = 1; }
                if (HINT_TYPE_ == "BASE") { HINT_TYPE = 2; }
                if (HINT_TYPE_ == "CTO") { HINT_TYPE = 3; }
                if (HINT_TYPE_ == "BENZIN") { HINT_TYPE = 4; }
                if (HINT_TYPE_ == "OFFICE") { HINT_TYPE = 5; }
                if (HINT_TYPE_ == "COMPANY") { HINT_TYPE = 6; }
                if (HINT_TYPE_ == "HOUSE") { HINT_TYPE = 7; }
                if (HINT_TYPE_ == "SLEEP") { HINT_TYPE = 8; }
                if (HINT_TYPE_ == "BANDIT") { HINT_TYPE = 9; }
                if (HINT_TYPE_ == "PASSENGER") { HINT_TYPE = 10; }
                HINT = true;
            }
        }
    }
}
