using UnityEngine;

/// <summary>
/// True while the car is in the second extra water zone.
/// </summary>
public class WATER_CONTROL2
{
    public static bool IN_WATER2;
}
