/*
 * Destroys a puzzle piece on enable if PlayerPrefs already marks its ID as collected. On contact
 * with a Player2-tagged object it saves the piece as found, sets MAP_CHANGER.PUZZLE_FOUND and
 * destroys itself.
 */
using UnityEngine;

public class PUZLLE_PART : MonoBehaviour
{
    public int ID; // Идентификатор пазлового объекта
    
    private void OnTriggerEnter(Collider car)
    {
        if (car.gameObject.tag == "Player2")
        {
                PlayerPrefs.SetInt("PAZL_PART" + ID, 1);
                PlayerPrefs.Save();
                MAP_CHANGER.PUZZLE_FOUND = true;
                Destroy(this.gameObject);
        }
    }
    private void OnEnable()
    {
        if (PlayerPrefs.GetInt("PAZL_PART" + ID) == 1)
        {
            Destroy(this.gameObject); // Уничтожение пазлового объекта
        }
    }
}
