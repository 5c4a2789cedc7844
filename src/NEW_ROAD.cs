/*
 * Adds the next road section ahead of the player, once per trigger, when the player car enters
 * this trigger. It picks a section type at random, or forces a fuel section when fuel is low. It
 * clones a scene template found by its path name, places it a fixed distance past END and
 * activates it. The static flags in TRAFFIC_MANAGMENT carry state between triggers: TUNELPOINT
 * stops two tunnels in a row, and BENZPOINT stops two forced fuel sections in a row.
 */
using UnityEngine;

public class NEW_ROAD : MonoBehaviour {

	public Transform END;
	GameObject ROAD_PREFAB;
	int RND;
	bool create;

	void OnTriggerEnter(Collider car)
	{
		// The create flag makes each trigger spawn at most one section, even if the player enters
		// it again.
		if (car.gameObject.tag == "Player" && !create)
		{
			TRAFFIC_MANAGMENT.TRAFFIC_CREATE = true;
			create = true;

				// A fuel section is forced when fuel is below 0.5, unless the previous section was
				// already a fuel section (BENZPOINT true). In that case the draw is random again.
				if (TRAFFIC_MANAGMENT.BENZIN < 0.5f && !TRAFFIC_MANAGMENT.BENZPOINT)
            {
					RND = 222;
            } else {
			   // The integer Random.Range excludes its upper bound, so RND is 0 to 7. Values 0, 1
			   // and 7 give the standard section, so it comes up 3 times in 8, or 4 in 8 after a
			   // tunnel.
			   RND = Random.Range(0,8);
            }

			if (RND == 0)
			{
				TRAFFIC_MANAGMENT.TUNELPOINT = false;
				TRAFFIC_MANAGMENT.BENZPOINT = false;
				ROAD_PREFAB = GameObject.Find("/[PREFAB_STANDART]");
				// The section starts at END's x plus 263.5, with y at 0 and z at the shared
				// SMECH_ROAD offset, and takes this trigger's rotation. SetActive(true) switches
				// the clone on whatever the template's active state.
				GameObject section = Instantiate(ROAD_PREFAB,new Vector3(END.transform.position.x+263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD),transform.rotation);
				section.SetActive(true);
			}
			if (RND == 1)
			{
				TRAFFIC_MANAGMENT.TUNELPOINT = false;
				TRAFFIC_MANAGMENT.BENZPOINT = false;
				ROAD_PREFAB = GameObject.Find("/[PREFAB_STANDART]");
				GameObject section = Instantiate(ROAD_PREFAB,new Vector3(END.transform.position.x+263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD),transform.rotation);
				section.SetActive(true);
			}
			if (RND == 2)
			{
				TRAFFIC_MANAGMENT.TUNELPOINT = false;
				TRAFFIC_MANAGMENT.BENZPOINT = false;
				ROAD_PREFAB = GameObject.Find("/[PREFAB_INDUSTRIAL]");
				GameObject section = Instantiate(ROAD_PREFAB,new Vector3(END.transform.position.x+263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD),transform.rotation);
				section.SetActive(true);
			}
			// A 3 gives a tunnel only when the last section was not a tunnel. Right after a tunnel
			// it falls back to a standard section and clears TUNELPOINT.
			if (RND == 3 && TRAFFIC_MANAGMENT.TUNELPOINT)
			{
				TRAFFIC_MANAGMENT.TUNELPOINT = false;
				TRAFFIC_MANAGMENT.BENZPOINT = false;
				ROAD_PREFAB = GameObject.Find("/[PREFAB_STANDART]");
				GameObject section = Instantiate(ROAD_PREFAB,new Vector3(END.transform.position.x+263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD),transform.rotation);
				section.SetActive(true);
			} else if (RND == 3 && !TRAFFIC_MANAGMENT.TUNELPOINT)
            {
				TRAFFIC_MANAGMENT.BENZPOINT = false;
				TRAFFIC_MANAGMENT.TUNELPOINT = true;
				ROAD_PREFAB = GameObject.Find("/[PREFAB_TUNEL]");
				GameObject section = Instantiate(ROAD_PREFAB,new Vector3(END.transform.position.x+263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD),transform.rotation);
				section.SetActive(true);
			}
			if (RND == 4)
			{
				TRAFFIC_MANAGMENT.TUNELPOINT = false;
				TRAFFIC_MANAGMENT.BENZPOINT = false;
				ROAD_PREFAB = GameObject.Find("/[PREFAB_FIELD]");
				GameObject section = Instantiate(ROAD_PREFAB,new Vector3(END.transform.position.x+263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD),transform.rotation);
				section.SetActive(true);
			}
			if (RND == 5)
			{
				TRAFFIC_MANAGMENT.TUNELPOINT = false;
				TRAFFIC_MANAGMENT.BENZPOINT = false;
				ROAD_PREFAB = GameObject.Find("/[PREFAB_CITY]");
				GameObject section = Instantiate(ROAD_PREFAB,new Vector3(END.transform.position.x+263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD),transform.rotation);
				section.SetActive(true);
			}
			if (RND == 6)
			{
				TRAFFIC_MANAGMENT.TUNELPOINT = false;
				TRAFFIC_MANAGMENT.BENZPOINT = false;
				ROAD_PREFAB = GameObject.Find("/[PREFAB_VILLAGE]");
				GameObject section = Instantiate(ROAD_PREFAB,new Vector3(END.transform.position.x+263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD),transform.rotation);
				section.SetActive(true);
			}
			if (RND == 7)
			{
				TRAFFIC_MANAGMENT.TUNELPOINT = false;
				TRAFFIC_MANAGMENT.BENZPOINT = false;
				ROAD_PREFAB = GameObject.Find("/[PREFAB_STANDART]");
				GameObject section = Instantiate(ROAD_PREFAB,new Vector3(END.transform.position.x+263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD),transform.rotation);
				section.SetActive(true);
			}
				// BENZ_NEAR is raised for other code, and BENZPOINT is set so the next trigger
				// draws at random even if fuel is still low.
				if (RND == 222)
				{
					TRAFFIC_MANAGMENT.TUNELPOINT = false;
					TRAFFIC_MANAGMENT.BENZPOINT = true;
					ROAD_PREFAB = GameObject.Find("/[PREFAB_BENZIN]");
					TRAFFIC_MANAGMENT.BENZ_NEAR = true;
					GameObject section = Instantiate(ROAD_PREFAB,new Vector3(END.transform.position.x+263.5f,0,TRAFFIC_MANAGMENT.SMECH_ROAD),transform.rotation);
					section.SetActive(true);
				}
		}
	}
}
