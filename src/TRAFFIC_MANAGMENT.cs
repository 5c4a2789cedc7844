using UnityEngine;

/// <summary>
/// Shared state of the endless road in the traffic mode.
/// </summary>
public class TRAFFIC_MANAGMENT
{
    public static bool TRAFFIC_CREATE;
    public static float BENZIN;
    public static bool BENZPOINT;
    public static bool BENZ_NEAR;
    public static bool TUNELPOINT;
    public static float SMECH_ROAD;
    public static float SKY_TIME;
    public static string SKY_WEATHER;
}
