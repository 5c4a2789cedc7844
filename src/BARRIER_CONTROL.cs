/*
 * Operates a gate that opens when the player honks inside its trigger. A plain barrier plays its
 * OPEN and CLOSE Animation clips, while wash-door variants use Animator states and open only after
 * a wash, or only outside cargo mode and chases. STATUS goes from 0 to 1 on the honk and back to 0
 * when the coroutine closes the gate three seconds after the player leaves. The static BARRIER_
 * flags a player waiting at the gate.
 */
using System.Collections;
using UnityEngine;

public class BARRIER_CONTROL : MonoBehaviour
{
	private void Start()
	{
		// Every instance clears the shared BARRIER_ flag at start.
		BARRIER_CONTROL.BARRIER_ = 0;
		this.STATUS = 0;
	}

	private void OnTriggerStay(Collider car)
	{
		if (car.gameObject.tag == "Player2" && this.STATUS == 0)
		{
			if (!this.IS_WASHDOOR_EXIT && !this.IS_WASHDOOR_EXIT && BARRIER_CONTROL.visible)
			{
				BARRIER_CONTROL.BARRIER_ = 1;
			}
			if (RCC_MobileButtons.GUDOK_PLAY == 1)
			{
				BARRIER_CONTROL.BARRIER_ = 0;
				// STATUS becomes 1 even when a wash door stays shut, so further honks are ignored
				// until the player leaves and the close runs.
				this.STATUS = 1;
				if (!this.IS_WASHDOOR)
				{
					base.gameObject.GetComponent<Animation>().Play(this.OPEN.name);
					if (this.SND_OPEN != null)
					{
						AudioSource.PlayClipAtPoint(this.SND_OPEN, Camera.main.transform.position);
						return;
					}
				}
				else if (this.IS_WASHDOOR_EXIT)
				{
					if (WASH_CAM_TRIGGER.AFTER_WASH)
					{
						base.GetComponent<Animator>().Play("OPEN2");
						if (this.SND_OPEN != null)
						{
							AudioSource.PlayClipAtPoint(this.SND_OPEN, Camera.main.transform.position);
							return;
						}
					}
				}
				else if (GAME.CARGO_MODE == 0 && !DPS_PATRUL.CHASE)
				{
					if (this.SND_OPEN != null)
					{
						AudioSource.PlayClipAtPoint(this.SND_OPEN, Camera.main.transform.position);
					}
					base.GetComponent<Animator>().Play("OPEN");
				}
			}
		}
	}

	private void OnTriggerExit(Collider car)
	{
		if (car.gameObject.tag == "Player" && this.STATUS == 1)
		{
			base.StartCoroutine(this.CLOSE_BARRIER());
		}
	}

	private IEnumerator CLOSE_BARRIER()
	{
		// This is a realtime wait, so changing the time scale does not delay closing.
		yield return new WaitForSecondsRealtime(3f);
		BARRIER_CONTROL.BARRIER_ = 0;
		this.STATUS = 0;
		if (this.SND_CLOSE != null && !this.IS_WASHDOOR)
		{
			AudioSource.PlayClipAtPoint(this.SND_CLOSE, Camera.main.transform.position);
		}
		if (!this.IS_WASHDOOR)
		{
			base.gameObject.GetComponent<Animation>().Play(this.CLOSE.name);
		}
		else if (this.IS_WASHDOOR_EXIT)
		{
			// Clears the wash flag so the exit door needs another wash to reopen.
			WASH_CAM_TRIGGER.AFTER_WASH = false;
			base.GetComponent<Animator>().Play("CLOSE2");
			if (this.SND_CLOSE != null)
			{
				AudioSource.PlayClipAtPoint(this.SND_CLOSE, Camera.main.transform.position);
			}
		}
		else
		{
			if (this.SND_CLOSE != null)
			{
				AudioSource.PlayClipAtPoint(this.SND_CLOSE, Camera.main.transform.position);
			}
			base.GetComponent<Animator>().Play("CLOSE");
		}
		yield break;
	}

	public AnimationClip CLOSE;

	public AnimationClip OPEN;

	private int STATUS;

	public AudioClip SND_OPEN;

	public AudioClip SND_CLOSE;

	public static int BARRIER_;

	public bool IS_WASHDOOR_EXIT;

	public bool IS_WASHDOOR;

	public static bool visible;
}
