/*
 * Detects an overlapping object named PRICEP_TRIGGER and marks the hitch as ready while speed is
 * under 10, no trailer is attached and no blocked zone is active. While ready it tints its own
 * sprite and three linked sprites. It also records in PRICEP_AI.PRICEP_TANKER_ whether this is a
 * tanker hitch. Readiness and colors are reset on exit.
 */
using UnityEngine;

public class PRICEP_TRIGGER : MonoBehaviour
{
    public GameObject BASE;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;

    private GameObject player;

    public bool TANKER;

    private void Awake()
    {
        player = GameObject.Find("ZIL130_MAIN"); // Поиск игрока на сцене
    }
    void OnTriggerStay(Collider car)
    {
        // The match is by object name rather than tag, and the speed comes from the static
        // RCC_CarControllerV3.CAR_SPEED.
        if (car.gameObject.name == "PRICEP_TRIGGER" & RCC_CarControllerV3.CAR_SPEED < 10 & PRICEP_AI.PRICEP_ == false & PRICEP_AI.DESABLE_ == false) // Приближение игрока
        {          
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);

            PRICEP_AI.PRICEP_TANKER_ = TANKER;
            PRICEP_AI.PRICEP_INTRIGGER = true;
        }
    }
    void OnTriggerExit(Collider car)
    {
        // On exit the sprites are restored and readiness is cleared, whatever the speed or
        // attachment state.
        if (car.gameObject.name == "PRICEP_TRIGGER") // Приближение игрока
        {        
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);

            PRICEP_AI.PRICEP_INTRIGGER = false;
        }
    }
}
