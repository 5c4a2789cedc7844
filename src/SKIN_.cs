using UnityEngine;

/// <summary>
/// The skin that is picked now.
/// </summary>
public class SKIN_
{
    public static int ID;
}
