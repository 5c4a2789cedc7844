using UnityEngine;

/// <summary>
/// Shared state of the cargo run that is loaded now.
/// </summary>
public class CARGO_MODE
{
    public static string GRUZ_OTKUDA;
    public static bool MAFIA_CARGO_;
    public static int PICKUP_GRUZ;
    public static int CARGO_PERCENT;
    public static int CARGO_BONUS_SPEED;
    public static int CARGO_BONUS_HEIGHT;
    public static int CARGO_BONUS_DANGER;
    public static int CARGO_BONUS_XRUPK;
}
