using UnityEngine;

/// <summary>
/// Cargo offer state: the picked cargo and the flag that asks for new offers.
/// </summary>
public class CARGO_MANAGER
{
    public static int SELECT_GRUZ;
    public static int GENERATE;
}
