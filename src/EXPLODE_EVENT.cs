using System.Collections;
using UnityEngine;

/// <summary>
/// On the first Player-tagged entry there is a chance to raise the dynamic event flag. Three
/// seconds later, the prefab is spawned at EXPLODE_POS and nearby rigidbodies are pushed away.
/// </summary>
public class EXPLODE_EVENT : MonoBehaviour
{
    public GameObject EXPLODE_PREFAB;
    public GameObject EXPLODE_POS;
    private int entered;
    private int rnd;

    private IEnumerator EXPLODE_TIMER()
    {
        // The coroutine runs on this component, and removing the component at the end ends the
        // event.
        yield return new WaitForSeconds(3f);
        if (this.EXPLODE_POS != null)
        {
            Object.Instantiate<GameObject>(this.EXPLODE_PREFAB, this.EXPLODE_POS.transform.position, this.transform.rotation);
            // The overlap search gathers colliders within 2000 units, while the force falls off
            // over a 2500-unit radius.
            foreach (Collider collider in Physics.OverlapSphere(this.EXPLODE_POS.transform.position, 2000f))
            {
                Rigidbody body = collider.GetComponent<Rigidbody>();
                if (body != null)
                    body.AddExplosionForce(15000f, this.EXPLODE_POS.transform.position, 2500f);
            }
        }
        // This removes only this component, not the GameObject. It also happens when EXPLODE_POS
        // is gone, in which case nothing explodes.
        Object.Destroy(this);
    }

    private void OnTriggerEnter(Collider car)
    {
        if (!(car.gameObject.tag == "Player") || this.entered != 0)
            return;
        // entered is set before the roll, so only the first Player entry gets a 1-in-3 chance.
        this.entered = 1;
        this.rnd = Random.Range(0, 3);
        if (this.rnd != 0)
            return;
        DYNAMIC_EVENT.DYNAMIC_EVENT_ = true;
        this.StartCoroutine(this.EXPLODE_TIMER());
    }
}
