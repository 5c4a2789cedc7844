/*
 * Labels a house with its saved rent and a currency word chosen by GAME.LANGUAGE; the rent key
 * defaults to 0.
 */
using UnityEngine;
using TMPro;
public class HOUSE_ARENDA_TEXT : MonoBehaviour {
    public int ID_;
    void OnEnable()
    {
        // SetActive(false) does not end OnEnable, so the label is still written for an unowned
        // house.
        if (PlayerPrefs.GetInt("HOUSE_" + ID_)== 0)
        { this.gameObject.SetActive(false); }
        if (GAME.LANGUAGE == "RUSSIAN")
        { this.gameObject.GetComponent<TextMeshPro>().text = PlayerPrefs.GetInt("HOUSE_ARENDA" + ID_, 0) + " Руб"; }
        else
        { this.gameObject.GetComponent<TextMeshPro>().text = PlayerPrefs.GetInt("HOUSE_ARENDA" + ID_, 0) + " Rub";  }
    }
}
