using UnityEngine;

/// <summary>
/// The saved overheating upgrade (UPG_ITEM8).
/// </summary>
public class PEREGREV
{
    public static int peregrev_UPD;
}
