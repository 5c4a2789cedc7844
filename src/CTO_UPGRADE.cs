using UnityEngine;

/// <summary>
/// Suspension heights picked in the workshop.
/// </summary>
public class CTO_UPGRADE
{
    public static float BACK_WHEELS_HEIGHT;
    public static float FRONT_WHEELS_HEIGHT;
}
