using UnityEngine;

/// <summary>
/// Medal points of the racing mode, one total a season.
/// </summary>
public class RACING_MANAGER
{
    public static int SCORES_SEASON_1;
    public static int SCORES_SEASON_2;
    public static int SCORES_SEASON_3;
}
