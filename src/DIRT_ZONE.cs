using UnityEngine;

/// <summary>
/// True while the car is in a dirt zone.
/// </summary>
public class DIRT_ZONE
{
    public static bool GRAZZ;
}
