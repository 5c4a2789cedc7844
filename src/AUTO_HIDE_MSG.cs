/*
 * Shows a popup message for six seconds. Enabling it plays an optional sound, restarts its
 * animator and sets the timer. Update counts the timer down and deactivates the popup, ending
 * early for blurred UI, save-and-load messages, or low fuel or sleep warnings.
 */
using UnityEngine;

public class AUTO_HIDE_MSG : MonoBehaviour
{
	private void OnEnable()
	{
		if (this.POPUP_SND != null)
		{
			AudioSource.PlayClipAtPoint(this.POPUP_SND, Camera.main.transform.position);
		}
		if (this.LEVEL_UP_UI)
		{
			// The level-up sub-panel appears only below player level 16.
			if (GAME.PLAYER_LEVEL < 16)
			{
				this.LEVEL_UP_UI_.SetActive(true);
			}
			else
			{
				this.LEVEL_UP_UI_.SetActive(false);
			}
		}
		this.SHOW_TIME = 6f;
		if (base.gameObject.GetComponent<Animator>())
		{
			base.gameObject.GetComponent<Animator>().enabled = false;
			base.gameObject.GetComponent<Animator>().enabled = true;
		}
	}

	private void Update()
	{
		if (this.SHOW_TIME > 0f)
		{
			if (this.LOAD & this.SAVE & !this.LICE & !this.LEVEL_UP_UI)
			{
				this.SHOW_TIME = 0f;
			}
			if (GAME.BLUR_UI & !this.LICE & !this.LEVEL_UP_UI)
			{
				this.SHOW_TIME = 5f;
				base.gameObject.SetActive(false);
			}
			// On windows other than the passenger window, an active BENZ_LOW or SLEEP_LOW zeroes
			// the timer; SLEEP_LOW is ignored when SAVE is set.
			if (!this.is_PASSENGER_WINDOW && (this.BENZ_LOW.activeInHierarchy || (this.SLEEP_LOW.activeInHierarchy && !this.SAVE)))
			{
				this.SHOW_TIME = 0f;
			}
			this.SHOW_TIME -= Time.deltaTime;
			if (this.SHOW_TIME < 0.1f)
			{
				if (base.gameObject.GetComponent<Animator>())
				{
					base.gameObject.GetComponent<Animator>().enabled = false;
				}
				base.gameObject.SetActive(false);
				this.SHOW_TIME = 5f;
			}
		}
	}

	private float SHOW_TIME;

	public GameObject BENZ_LOW;

	public AudioClip POPUP_SND;

	public GameObject SLEEP_LOW;

	public bool is_PASSENGER_WINDOW;

	public bool SAVE;

	public bool LOAD;

	public bool LEVEL_UP_UI;

	public bool LICE;

	public GameObject LEVEL_UP_UI_;
}
