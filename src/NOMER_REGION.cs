/*
 * Copies the saved plate number and region strings from PlayerPrefs into two TextMeshPro labels,
 * both when enabled and whenever CHANGE_REALTIME is called.
 */
using UnityEngine;
using TMPro;

public class NOMER_REGION : MonoBehaviour {

	public GameObject NOMER;
	public GameObject REGION;

	void  OnEnable ()
	{
		NOMER.gameObject.GetComponent<TextMeshPro>().text = PlayerPrefs.GetString("NOMER");
		REGION.gameObject.GetComponent<TextMeshPro>().text = PlayerPrefs.GetString("REGION");
	}
	public void CHANGE_REALTIME  ()
	{
		NOMER.gameObject.GetComponent<TextMeshPro>().text = PlayerPrefs.GetString("NOMER");
		REGION.gameObject.GetComponent<TextMeshPro>().text = PlayerPrefs.GetString("REGION");
	}
}
