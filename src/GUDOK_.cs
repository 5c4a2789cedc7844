using UnityEngine;

/// <summary>
/// The horn that is picked now.
/// </summary>
public class GUDOK_
{
    public static int ID;
}
