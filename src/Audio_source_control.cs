/*
 * Keeps the AudioSource audible for game hours 6 to 18 and muted otherwise, setting this on Awake
 * and rechecking it every 600 frames.
 */
using UnityEngine;

public class Audio_source_control : MonoBehaviour
{
	private void Awake()
	{
		if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19)
		{
			base.GetComponent<AudioSource>().mute = false;
			return;
		}
		base.GetComponent<AudioSource>().mute = true;
	}

	private void LateUpdate()
	{
		if (Time.frameCount % 600 == 0)
		{
			if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19)
			{
				base.GetComponent<AudioSource>().mute = false;
				return;
			}
			base.GetComponent<AudioSource>().mute = true;
		}
	}
}
