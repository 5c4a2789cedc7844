/*
 * When the player enters this trigger at night, outside a chase, a mission or cargo mode, there is
 * a one-in-two chance to replace every MAFIA-tagged object with a new PREFAB at POSITION, facing
 * ROTATION.
 */
using System;
using UnityEngine;

public class BANDIT_PREFAB : MonoBehaviour
{
	private void OnTriggerEnter(Collider car)
	{
		if (car.gameObject.tag == "Player" & !DPS_PATRUL.CHASE & GAME.CARGO_MODE == 0 & TOD_Sky.Instance.IsNight & !MISSION_MANAGER.IN_MISSION)
		{
			this.rnd = UnityEngine.Random.Range(0, 2);
			if (this.rnd == 1)
			{
				GameObject[] ambushes = GameObject.FindGameObjectsWithTag("MAFIA");
				foreach (GameObject oldAmbush in ambushes)
				{
					UnityEngine.Object.Destroy(oldAmbush);
				}
				GameObject ambush = UnityEngine.Object.Instantiate<GameObject>(this.PREFAB, this.POSITION, base.transform.rotation);
				ambush.transform.eulerAngles = this.ROTATION;
			}
		}
	}

	public Vector3 POSITION;

	public Vector3 ROTATION;

	public GameObject PREFAB;

	private int rnd;
}
