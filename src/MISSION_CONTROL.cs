using UnityEngine;

/// <summary>
/// Set to 1 when the running episode is complete.
/// </summary>
public class MISSION_CONTROL
{
    public static int COMPLETE_EP;
}
