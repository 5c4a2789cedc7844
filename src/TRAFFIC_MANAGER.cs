using UnityEngine;

/// <summary>
/// Medal points of the traffic mode, one total a season.
/// </summary>
public class TRAFFIC_MANAGER
{
    public static int SCORES_SEASON_1;
    public static int SCORES_SEASON_2;
    public static int SCORES_SEASON_3;
}
