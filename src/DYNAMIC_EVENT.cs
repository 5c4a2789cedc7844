using UnityEngine;

/// <summary>
/// Set when a dynamic event (an explosion) starts.
/// </summary>
public class DYNAMIC_EVENT
{
    public static bool DYNAMIC_EVENT_;
}
