using UnityEngine;

/// <summary>
/// 1 where the rain effect on the car is hidden, 0 where it shows.
/// </summary>
public class hide_RAIN
{
    public static int HIDE_R;
}
