using UnityEngine;

/// <summary>
/// True while the car is inside an event zone.
/// </summary>
public class RACIA_
{
    public static bool EVENT_INZONE;
}
