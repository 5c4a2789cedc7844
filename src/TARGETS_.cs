using UnityEngine;

/// <summary>
/// True once the career targets are complete.
/// </summary>
public class TARGETS_
{
    public static bool COMPLETE;
}
