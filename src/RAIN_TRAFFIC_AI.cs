/*
 * Starts this object's legacy particle emission on enable during rain.
 */
using UnityEngine;

public class RAIN_TRAFFIC_AI : MonoBehaviour {

  void  OnEnable (){
    if(TRAFFIC_MANAGMENT.SKY_WEATHER == "RAIN") {
      gameObject.GetComponent<ParticleEmitter>().emit = true;      
    }
  }
}
