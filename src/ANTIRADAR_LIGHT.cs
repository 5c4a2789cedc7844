/*
 * Flashes a light that starts at intensity 2 on each enable, fades 10 per second and hides itself
 * below 0.2 (about 0.18 s) or once ON_BUT is inactive.
 */
using UnityEngine;

public class ANTIRADAR_LIGHT : MonoBehaviour
{
	private void OnEnable()
	{
		this.intens = 2f;
		// Switching the AudioSource off then on restarts it on each enable.
		base.gameObject.GetComponent<AudioSource>().enabled = false;
		base.gameObject.GetComponent<AudioSource>().enabled = true;
	}

	private void Update()
	{
		if (this.ON_BUT.activeInHierarchy)
		{
			base.gameObject.GetComponent<Light>().intensity = this.intens;
			if (this.intens > 0f)
			{
				this.intens -= Time.deltaTime * 10f;
				if (this.intens < 0.2f)
				{
					base.gameObject.SetActive(false);
				}
			}
		}
		else
		{
			base.gameObject.SetActive(false);
		}
	}

	private float intens;

	public GameObject ON_BUT;
}
