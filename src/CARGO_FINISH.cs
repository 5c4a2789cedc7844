using UnityEngine;

/// <summary>
/// Delivery point for the loaded cargo. When the player's truck stops inside with cargo loaded,
/// it sets V_FINISH, which BASE_SERVICE reads to open the finish panel, and unloads the truck.
/// </summary>
public class CARGO_FINISH : MonoBehaviour
{
    private GameObject player;
    /// <summary>
    /// 1 once the cargo has reached its finish.
    /// </summary>
    public static int V_FINISH;

    private void Awake()
    {
        this.player = GAME.PLAYER;
    }

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            // Clearing CARGO_MODE makes this happen once per load.
            if (this.player.GetComponent<RCC_CarControllerV3>().speed < 1f & GAME.CARGO_MODE == 1)
            {
                CARGO_FINISH.V_FINISH = 1;
                GAME.CARGO_MODE = 0;
            }
        }
    }
}
