using UnityEngine;

public class ICE_TRIGGER : MonoBehaviour {
    public GameObject ICE_1;
    public GameObject ICE_2;
    int triggered;
    /// <summary>
    /// Adding Rigidbodies lets both ice blocks fall under physics, each with a random mass of
    /// 500–800. triggered keeps this one-shot, since trigger messages still reach a disabled script.
    /// </summary>
    void OnTriggerEnter(Collider car)
    {
        if (car.gameObject.tag == "Player" & triggered == 0)
        {
            ICE_1.AddComponent<Rigidbody>();
            ICE_1.GetComponent<Rigidbody>().mass = UnityEngine.Random.Range(500f, 800f);
            ICE_1.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Extrapolate;
            ICE_2.AddComponent<Rigidbody>();
            ICE_2.GetComponent<Rigidbody>().mass = UnityEngine.Random.Range(500f, 800f);
            ICE_2.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Extrapolate;
            triggered = 1; this.enabled = false;
        }
    }
}
