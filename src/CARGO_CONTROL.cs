using UnityEngine;

/// <summary>
/// True once the cargo has been damaged.
/// </summary>
public class CARGO_CONTROL
{
    public static bool DAMAGED;
}
