using UnityEngine;

/// <summary>
/// Mode of the point shown on the map; reaching the point sets it to 0.
/// </summary>
public class GLOBAL_MAP
{
    public static int POINT_MODE;
}
