using UnityEngine;

/// <summary>
/// Holds the running mission's state as statics. MAP_CHANGER calls CANCEL and then Start when
/// the map changes.
/// </summary>
public class MISSION_MANAGER : MonoBehaviour
{
    public static bool IN_MISSION;
    public static int BONUS_MONEY;
    /// <summary>
    /// Reward as a share of a level, 0.25 is a quarter.
    /// </summary>
    public static float BONUS_XP;

    public void Start()
    {
    }

    /// <summary>
    /// Ends the running mission.
    /// </summary>
    public void CANCEL()
    {
        MISSION_MANAGER.IN_MISSION = false;
    }
}
