using UnityEngine;

/// <summary>
/// Holds the passenger run's state as statics. MAP_CHANGER calls Start when the map changes.
/// </summary>
public class PASSENGER_SERVICE : MonoBehaviour
{
    public static bool PASSENGER_PICKUP;
    /// <summary>
    /// Comfort of the ride, 0 to 1; 0 means no passenger is aboard.
    /// </summary>
    public static float PASSENGER_STATUS;
    public static int PASSENGER_CANCEL;
    public static int V_PASSENGER;
    /// <summary>
    /// ID of the last passenger that was spawned.
    /// </summary>
    public static int MAN_ID;

    /// <summary>
    /// Sets the passenger state back to none.
    /// </summary>
    public void Start()
    {
        PASSENGER_SERVICE.PASSENGER_PICKUP = false;
        PASSENGER_SERVICE.PASSENGER_STATUS = 0f;
        PASSENGER_SERVICE.PASSENGER_CANCEL = 0;
        PASSENGER_SERVICE.V_PASSENGER = 0;
    }
}
