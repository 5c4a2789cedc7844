/*
 * Marks a trailer hitch zone that, when DESABLE is set, tints its sprites red while the player
 * stays inside. It reports this to PRICEP_TRIGGER through static flags. Because the flags are
 * static, all instances share them, and each instance's Start resets DESABLE_, PRICEP_ and
 * PRICEP_INTRIGGER. Once PRICEP_ is true, every active instance deactivates itself in Update.
 */
using UnityEngine;

public class PRICEP_AI : MonoBehaviour
{
    public bool DESABLE;

    // Префабы объектов
    public GameObject BASE;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;

    // Переменные GLOBAL
    public static bool DESABLE_;
    public static bool PRICEP_;
    public static bool PRICEP_INTRIGGER;
    public static bool PRICEP_TANKER_; // Возможность подцепления топливозаправщика

    // Start is called before the first frame update
    void Start()
    {
        DESABLE_ = false;
        PRICEP_ = false;
        PRICEP_INTRIGGER = false;
    }
    void OnTriggerStay(Collider car)
    {
        // The non-short-circuit & evaluates all three conditions on every physics step, so the red
        // tint is reapplied for as long as the player stays inside.
        if (car.gameObject.tag == "Player" & PRICEP_ == false & DESABLE == true)
        {
            DESABLE_ = true;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
            BASE.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);

            // Clears any hitch readiness that PRICEP_TRIGGER may have set in the same step.
            PRICEP_INTRIGGER = false;
        }
    }
    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player" & DESABLE == true)
        {
            DESABLE_ = false;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.6f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.6f);
            BASE.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.6f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.6f);

            PRICEP_INTRIGGER = false;
        }
    }

    private void Update()
    {
        if(PRICEP_ == true)
        {
            this.gameObject.SetActive(false);
        }
    }
}
