using UnityEngine;

public class POINT_FINISH : MonoBehaviour
{
    // Префабы объектов
    public GameObject BASE;
    public GameObject SPR3;

    private GameObject player;

    private void Awake()
    {
        player = GAME.PLAYER; // Поиск игрока на сцене
    }

    /// <summary>
    /// Any collider tagged Player clears the route mode and destroys BASE. This object itself
    /// stays.
    /// </summary>
    private void OnTriggerEnter(Collider car)
    {
        if (car.gameObject.tag == "Player") // Приближение игрока
        {
            GLOBAL_MAP.POINT_MODE = 0;
            // Уничтожение объекта
            Destroy(BASE);
        }
    }
}
