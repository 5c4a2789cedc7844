using UnityEngine;

/// <summary>
/// Shared state of the police: the search timer and the stop latch.
/// </summary>
public class DPS_SERVICE_
{
    public static float DPS_SEARCH_TIME;
    public static int V_DPS;
}
