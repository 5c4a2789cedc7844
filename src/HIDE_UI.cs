/*
 * On enable, hides the brake button's Image and deactivates the UI canvas; nothing here shows them
 * again.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class HIDE_UI : MonoBehaviour {
  public  GameObject UI_CANVAS;
  public  Image BRAKE_BUTTON;
    void OnEnable()
    {
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
    }
}
