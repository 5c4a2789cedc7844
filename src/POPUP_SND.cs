/*
 * Plays a clip at the main camera whenever this object is enabled.
 */
using UnityEngine;

public class POPUP_SND : MonoBehaviour
{
    public AudioClip _SND;
    private void OnEnable()
    {
        AudioSource.PlayClipAtPoint(_SND , Camera.main.transform.position);
    }
}
