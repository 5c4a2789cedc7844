using UnityEngine;

/// <summary>
/// Headlights are on from hour 19 through 5 and off from 6 through 18.
/// </summary>
public class NIGHTMODE_AIZIL : MonoBehaviour {

	public GameObject FARA2;
	public GameObject FARA;
	public bool CARRER;

	// Use this for initialization
	void Start () {
		// In career mode the hour comes from the game clock, here and in Update; otherwise SKY_TIME
		// keeps its existing value.
		if (CARRER)
		{
			PARING_MANAGER.SKY_TIME = TOD_Time.GAME_HOUR;
		}
		if (PARING_MANAGER.SKY_TIME > 5 && PARING_MANAGER.SKY_TIME < 19)
		{
			FARA.SetActive(false);
			FARA2.SetActive(false);
		}
		else
		{
			FARA.SetActive(true);
			FARA2.SetActive(true);
		}
	}
	
	void Update () {
		if(Time.frameCount%300== 0 )
        {
		if (CARRER)
		{
			PARING_MANAGER.SKY_TIME = TOD_Time.GAME_HOUR;
		}
		if (PARING_MANAGER.SKY_TIME > 5 && PARING_MANAGER.SKY_TIME < 19)
		{
			FARA.SetActive(false);
			FARA2.SetActive(false);
		}
		else
		{
			FARA.SetActive(true);
			FARA2.SetActive(true);
		}
		}
	}
}
