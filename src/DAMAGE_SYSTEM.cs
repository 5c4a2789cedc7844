using UnityEngine;

/// <summary>
/// Shared damage state, the cruise speed and the upgrades read with them.
/// </summary>
public class DAMAGE_SYSTEM
{
    public static float CC_SPEED;
    public static bool CRASH_;
    public static int FARA_;
    public static int PRISADKA_;
    public static bool TUTORIAL2;
}
