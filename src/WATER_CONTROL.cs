/*
 * Water-zone trigger for the player car. OnEnable picks an offset VOZD from the saved UPG_ITEM5
 * upgrade and silences all splash effects. OnTriggerStay sets WEATHER_CONTROL.WATER_LEVEL_ from
 * the car's local height and switches the ten splash emitters and the audio on WATER_FX1 by height
 * and speed. OnTriggerExit resets both.
 */
using UnityEngine;

public class WATER_CONTROL : MonoBehaviour 
{
public GameObject WATER_FX1;
public GameObject WATER_FX2;
public GameObject WATER_FX3;
public GameObject WATER_FX4;
public GameObject WATER_FX5;
public GameObject WATER_FX6;
public GameObject WATER_FX7;
public GameObject WATER_FX8;
public GameObject WATER_FX9;
public GameObject WATER_FX10;
public GameObject PLAYER;
public static bool IN_WATER;

private float VOZD;

void OnEnable ()
{
if (PlayerPrefs.GetInt("UPG_ITEM5")==1)
	{
	        // A larger VOZD lowers both depth thresholds in OnTriggerStay, so the car must sit
	        // deeper before the water level rises.
	        VOZD = 0.7f;
	}
else {
        VOZD = 0.25f;
    }
IN_WATER = false;
WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
WATER_FX9.GetComponent<ParticleEmitter>().emit = false;
WATER_FX10.GetComponent<ParticleEmitter>().emit = false;
WATER_FX1.gameObject.GetComponent<AudioSource> ().enabled = false;
}

void OnTriggerExit (Collider car) 
{
    if (car.gameObject.tag == "Player"  )
    {
        WEATHER_CONTROL.WATER_LEVEL_ = 0;
        IN_WATER = false;
WATER_FX1.gameObject.GetComponent<AudioSource> ().enabled = false;
WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
WATER_FX9.GetComponent<ParticleEmitter>().emit = false;
WATER_FX10.GetComponent<ParticleEmitter>().emit = false;
    }
}

void OnTriggerStay (Collider car) 
{
    if (car.gameObject.tag == "Player"  )
    {
        // Default level inside the zone; the checks below refine it.
        WEATHER_CONTROL.WATER_LEVEL_ = 0;

	// With VOZD 0.25 the thresholds are 28.95 and 28.55: a running car at y 28.7 gets level 1, at
	// 28.5 level 2, above 28.95 level 0. Levels 1 and 2 need the engine running but level 0 does
	// not, and a height of exactly 28.95 keeps the default 0.
	if (PLAYER.gameObject.transform.localPosition.y < 29.2f - VOZD && PLAYER.GetComponent<RCC_CarControllerV3> ().engineRunning)
		{
        WEATHER_CONTROL.WATER_LEVEL_ = 1;
		}
	if (PLAYER.gameObject.transform.localPosition.y < 28.8f - VOZD  && PLAYER.GetComponent<RCC_CarControllerV3> ().engineRunning)
		{
        WEATHER_CONTROL.WATER_LEVEL_ = 2;
		}
	if (PLAYER.gameObject.transform.localPosition.y > 29.2f - VOZD)
		{
        WEATHER_CONTROL.WATER_LEVEL_ = 0;
		}
}

    // Splashes need the car below local y 32 and faster than speed 6.
    if (car.gameObject.tag == "Player" & PLAYER.gameObject.transform.localPosition.y < 32f & (PLAYER.GetComponent<RCC_CarControllerV3> ().speed > 6f)  )
    {
        IN_WATER = true;
WATER_FX1.gameObject.GetComponent<AudioSource> ().enabled = true;
WATER_FX1.GetComponent<ParticleEmitter>().emit = true;
WATER_FX2.GetComponent<ParticleEmitter>().emit = true;
WATER_FX3.GetComponent<ParticleEmitter>().emit = true;
WATER_FX4.GetComponent<ParticleEmitter>().emit = true;
WATER_FX5.GetComponent<ParticleEmitter>().emit = true;
WATER_FX6.GetComponent<ParticleEmitter>().emit = true;
WATER_FX7.GetComponent<ParticleEmitter>().emit = true;
WATER_FX8.GetComponent<ParticleEmitter>().emit = true;
WATER_FX9.GetComponent<ParticleEmitter>().emit = true;
WATER_FX10.GetComponent<ParticleEmitter>().emit = true;
    }
    else if (car.gameObject.tag == "Player" & PLAYER.gameObject.transform.localPosition.y > 32f & WATER_CONTROL1.IN_WATER1 == false || PLAYER.GetComponent<RCC_CarControllerV3> ().speed < 6f )
    {
        IN_WATER = false;
WATER_FX1.gameObject.GetComponent<AudioSource> ().enabled = false;
WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
WATER_FX9.GetComponent<ParticleEmitter>().emit = false;
WATER_FX10.GetComponent<ParticleEmitter>().emit = false;
    }
}

}
