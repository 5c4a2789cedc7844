using UnityEngine;

/// <summary>
/// The radio's local player. RADIO_ only turns it on and off and reads its name.
/// </summary>
public class music : MonoBehaviour
{
}
