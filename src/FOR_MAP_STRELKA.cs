using UnityEngine;

/// <summary>
/// Each frame, logs the quaternion y component of ZIL's rotation, which is not an angle.
/// </summary>
public class FOR_MAP_STRELKA : MonoBehaviour
{
    public GameObject CUR;
    public Transform ZIL;

    private void Update()
    {
        Debug.Log(this.ZIL.transform.rotation.y);
    }
}
