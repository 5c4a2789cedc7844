/*
 * Shows the Russian tutorial object when GAME.LANGUAGE is RUSSIAN on enable, otherwise the English
 * one.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.SocialPlatforms;

public class TUT_CAHNGE : MonoBehaviour 
{
public GameObject RUS;
public GameObject ENG;

void OnEnable () 
{
if (GAME.LANGUAGE == "RUSSIAN")
{RUS.SetActive(true);}
else{ENG.SetActive(true);}


}
}
