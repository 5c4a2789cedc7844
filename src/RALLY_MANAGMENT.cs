using UnityEngine;

/// <summary>
/// Settings of the rally level that is played now.
/// </summary>
public class RALLY_MANAGMENT
{
    public static int ID;
    public static int ID2;
    public static string SKY_WEATHER;
    public static int SNOW_ACTIVE;
    public static int GOLD_TIME;
    public static int SILVER_TIME;
    public static int BRONZE_TIME;
}
