/*
 * A trigger that the Player2-tagged object fires to spawn a patrol or a passenger. At a DPS point
 * with no patrol in zone, it spawns a patrol with odds 1 in 4 under mafia cargo and 1 in 6
 * otherwise. It first removes all DPS_ objects, then copies its axis settings into the new
 * DPS_PATRUL. patrul_spawned blocks a second patrol until the player leaves. Other points spawn one of four
 * passenger cars with odds 1 in 8 when no pickup, chase or mission is active.
 */
using UnityEngine;

public class DPS_PREFAB : MonoBehaviour {
	public bool x_check, z_check, x_check_Rev, z_check_Rev;
	public Vector3 POSITION;
	public Vector3 ROTATION;
	public GameObject PREFAB;
	public GameObject[] PASSENGER_PREFAB;
	int rnd, passenger_rnd, passenger_id;
	public bool IS_DPS;
	int patrul_spawned;
	private void OnTriggerExit (Collider car) {
		if (car.gameObject.tag == "Player2") {
			
			patrul_spawned = 0;
		
		
		}
	}

	void OnTriggerEnter (Collider car) {
		if (car.gameObject.tag == "Player2" & !DPS_PATRUL.CHASE & patrul_spawned == 0 & !MISSION_MANAGER.IN_MISSION) {
			if (IS_DPS & !DPS_PATRUL.DPS_IN_ZONE) {
				if (CARGO_MODE.MAFIA_CARGO_)
					rnd = Random.Range (0, 4);
				else
					rnd = Random.Range (0, 6);
				if (rnd == 1) {
					patrul_spawned = 1;
					GameObject[] objects = GameObject.FindGameObjectsWithTag ("DPS_");
					foreach (GameObject obj in objects) {
						Destroy (obj);
					}
					GameObject patrul_car = Instantiate (PREFAB, POSITION, this.transform.rotation);
					patrul_car.transform.eulerAngles = ROTATION;
					patrul_car.GetComponent<DPS_PATRUL> ().z_check = z_check;
					patrul_car.GetComponent<DPS_PATRUL> ().x_check = x_check;
					patrul_car.GetComponent<DPS_PATRUL>().x_check_Revert = x_check_Rev;
					patrul_car.GetComponent<DPS_PATRUL>().z_check_Revert = z_check_Rev;
				}

			}	else {
				passenger_rnd = Random.Range (0, 8);
				if (passenger_rnd == 1 & !IS_DPS & !DPS_PATRUL.CHASE & !PASSENGER_SERVICE.PASSENGER_PICKUP & !MISSION_MANAGER.IN_MISSION) {
					GameObject[] objects = GameObject.FindGameObjectsWithTag ("PASSENGER");
					foreach (GameObject obj in objects) {
						Destroy (obj);
					}
					passenger_id = Random.Range (0, 4);
					// PASSENGER_PREFAB needs at least four entries, since the index runs from 0 to
					// 3.
					GameObject passenger_car = Instantiate(PASSENGER_PREFAB[passenger_id], POSITION, this.transform.rotation);
					passenger_car.transform.eulerAngles = ROTATION;
				
				}
		}
		}
	}
}
