using UnityEngine;

/// <summary>
/// 1 once the cargo has reached its finish.
/// </summary>
public class CARGO_FINISH
{
    public static int V_FINISH;
}
