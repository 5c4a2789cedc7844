using UnityEngine;

/// <summary>
/// Settings of the hill level that is played now, and its finish and fail flags.
/// </summary>
public class CLIMB_MANAGMENT
{
    public static int ID;
    public static float TIME;
    public static float TIME_;
    public static float TIME_PO;
    public static string SKY_WEATHER;
    public static bool SNOW_;
    public static bool SNOW_TIME;
    public static float BENZ_;
    public static bool NEW_SKIN;
    public static float FROST_LEVEL;
    public static bool SEASON_2;
    public static bool SEASON_3;
    public static bool FINISH_;
    public static bool FALIED_;
}
