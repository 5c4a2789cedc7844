using UnityEngine;

/// <summary>
/// Settings of the parking level that is played now, and its finish flag.
/// </summary>
public class PARING_MANAGER
{
    public static int ID;
    public static int ID_2;
    public static float SKY_TIME;
    public static string SKY_WEATHER;
    public static bool NEED_TRAILER;
    public static int GOLD_TIME;
    public static int SILVER_TIME;
    public static int BRONZE_TIME;
    public static bool FINISH;
}
