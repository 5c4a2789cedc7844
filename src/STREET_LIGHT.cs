/*
 * Turns a lamp object on at night and off by day, treating hours 6 to 16 as day. The status field
 * (0 off, 1 on) makes a switch happen only on a change. Awake sets the initial state and Update
 * rechecks on three schedules. A coroutine delays each switch by one frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class STREET_LIGHT : MonoBehaviour
{
    public GameObject PARTICLE;
    public GameObject light;
    /// <summary>
    /// Starts at 0, so a daytime Awake switches nothing and the lamp keeps its scene state.
    /// </summary>
    private int status;
    public bool PARKING;

    public void LIGHT_NIGHT()
    {
        StartCoroutine(LIGHT_NIGHT_IE());
    }
    public void LIGHT_DAY()
    {
        StartCoroutine(LIGHT_DAY_IE());
    }
    private IEnumerator LIGHT_NIGHT_IE()
    {
        yield return null;
        light.SetActive(true);
    }
    private IEnumerator LIGHT_DAY_IE()
    {
        yield return null;
        light.SetActive(false);
    }
    private void Awake()
    {
        if (TOD_Time.GAME_HOUR > 5 && TOD_Time.GAME_HOUR < 17)
        {
            if (status == 1)
            {
                LIGHT_DAY();
                status = 0;
            }
        }
        else
        {
            if (status == 0)
            {
                LIGHT_NIGHT();
                status = 1;
            }
        }
    }
    void Update()
    {
        // Rechecks every 60 frames while TOD_Time.SET_HOUR is 1, which SLEEP_SERVICE sets during
        // rest ticks.
        if ((Time.frameCount % 60 == 0) && (TOD_Time.SET_HOUR == 1))
        {
            if (TOD_Time.GAME_HOUR > 5 && TOD_Time.GAME_HOUR < 17)
            {
                if (status == 1)
                {
                    LIGHT_DAY();
                    status = 0;
                }
            }
            else
            {
                if (status == 0)
                {
                    LIGHT_NIGHT();
                    status = 1;
                }
            }
        }
        // Lamps flagged PARKING recheck every 50 frames.
        if ((PARKING) && (Time.frameCount % 50 == 0))
        {
            if (TOD_Time.GAME_HOUR > 5 && TOD_Time.GAME_HOUR < 17)
            {
                if (status == 1)
                {
                    LIGHT_DAY();
                    status = 0;
                }
            }
            else
            {
                if (status == 0)
                {
                    LIGHT_NIGHT();
                    status = 1;
                }
            }
        }

        // All lamps recheck every 1000 frames, whatever the flags.
        if (Time.frameCount % 1000 == 0)
        {
            if (TOD_Time.GAME_HOUR > 5 && TOD_Time.GAME_HOUR < 17)
            {
                if (status == 1)
                {
                    LIGHT_DAY();
                    status = 0;
                }
            }
            else
            {
                if (status == 0)
                {
                    LIGHT_NIGHT();
                    status = 1;
                }
            }
        }

    }
}
