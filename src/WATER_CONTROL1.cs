using UnityEngine;

/// <summary>
/// True while the car is in the first extra water zone.
/// </summary>
public class WATER_CONTROL1
{
    public static bool IN_WATER1;
}
