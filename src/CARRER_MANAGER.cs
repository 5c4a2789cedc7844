/*
 * Runs the career menu. It decides which buttons and reward offers are visible, keeps the money
 * label current, and swaps the main CARRER_UI panel for the BONUS, FUEL, REMONT, targets, design,
 * completion and garage panels. The BONUS, FUEL, REMONT, targets and design openers hide CARRER_UI
 * and turn both blur effects on, and their matching close methods undo that, so they are meant to
 * be called in pairs. OnEnable reads saved prefs to pick between the new-game and continue layouts
 * and clears the car material tints. Update then reapplies visibility every frame from the static
 * NEED_SHOW_* flags, MENU_MANAGER's PREMIUM_VERSION and MONEYS flags, and whether a rewarded ad is
 * ready.
 */
using UnityEngine;
using UnityEngine.UI;

public class CARRER_MANAGER : MonoBehaviour {

	public GameObject CHANGE_MODE;

	public static bool CAN_SHOW_BONUS;
	public static bool CAN_SHOW_FUEL;
	public static bool CAN_SHOW_REMONT;

	/// <summary>
	/// These are static, so they keep their values while this component is disabled. Update reads
	/// them every frame, and OnEnable recomputes only NEED_SHOW_BONUS.
	/// </summary>
	public static bool NEED_SHOW_BONUS;
	public static bool NEED_SHOW_FUEL;
	public static bool NEED_SHOW_REMONT;

	public GameObject PREMIUM;
	public GameObject GET_BONUS;
	public GameObject GET_FUEL;
	public GameObject GET_REMONT;

	public GameObject MONEY;
	public GameObject FUEL;
	public GameObject REMONT;

	public AudioClip CLICK;
	public ColorPicker CP;

	public Texture   STANDART_TEXTURE;
	public Texture   GLOSS;
	public Texture   METTALIC;
	public Texture   CHROME;

	public Text PLAYER_MONEY;
	
	private float R;
	private float G;
	private float B;
	private float A;

	public GameObject CAM1;
	public GameObject CAM2;

	private float CAR_LEVEL;

	public GameObject MAIN_BACKGROUND;
	public GameObject GARAGE_BACKGROUND;
	public GameObject GARAGE_UI;
	public GameObject CARRER_UI;
	public GameObject DESIGN_UI;
	public GameObject TARGETS_UI;
	public GameObject COMPLETE_UI;
	public GameObject INFO_BOX;
	public GameObject CONTINUE_BUTTON;
	public GameObject DESIGN_BUTTON;
	public GameObject TARGETS_BUTTON;
	public GameObject GARAGE_BUTTON;
	public GameObject CONTINUE_BUTTON1;
	public GameObject CONTINUE_BUTTON2;
	public GameObject NEW_GAME_BUTTON;

	public Material RUST_KUZOV;
	public Material DIRT_MAT_WHEEL;
	public Material DIRT_MAT_ZIL;
	public Material ZIL_COLOR;
	public Material ZIL_SKIN;

	public UnityStandardAssets.ImageEffects.BlurOptimized BLUR;
	public UnityStandardAssets.ImageEffects.BlurOptimized BLUR2;	
	public static int BONUS_TYPE;	

	/// <summary>
	/// Reruns the OnEnable logic on demand, so the layout and money label refresh after prefs
	/// change without toggling the object.
	/// </summary>
	public void CHECK_CONTINUE(){

		OnEnable ();

	}

	public void BONUS_OPEN(){

		// The click plays at the main camera's position, so a camera tagged MainCamera must exist
		// whenever any of these handlers runs.
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		GET_BONUS.SetActive (true);
		CARRER_UI.SetActive (false);
		BLUR.enabled = true;
		BLUR2.enabled = true;

	}	
	
	/// <summary>
	/// Reverses BONUS_OPEN: hides the panel, restores CARRER_UI and turns both blurs off.
	/// </summary>
	public void CANCEL_BONUS() 
	{
		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		GET_BONUS.SetActive (false);
		CARRER_UI.SetActive (true);
		BLUR.enabled = false;
		BLUR2.enabled = false;

	}

	public void FUEL_OPEN(){
		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		GET_FUEL.SetActive (true);
		CARRER_UI.SetActive (false);
		BLUR.enabled = true;
		BLUR2.enabled = true;
		
	}	
	
	public void CANCEL_FUEL()
	{
		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		GET_FUEL.SetActive (false);
		CARRER_UI.SetActive (true);
		BLUR.enabled = false;
		BLUR2.enabled = false;
		
	}

	public void REMONT_OPEN()
	{
		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		GET_REMONT.SetActive (true);
		CARRER_UI.SetActive (false);
		BLUR.enabled = true;
		BLUR2.enabled = true;
		
	}	
	
	public void CANCEL_REMONT()
	{
		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		GET_REMONT.SetActive (false);
		CARRER_UI.SetActive (true);
		BLUR.enabled = false;
		BLUR2.enabled = false;
		
	}

	void OnEnable () {
	
		bool x;
		x = true;
		// GARAGE_BUTTON is read before the branch below changes its visibility, so the result
		// reflects the button's state from the previous enable, or its scene state on the first
		// one.
		if (GARAGE_BUTTON.activeInHierarchy == x && MENU_MANAGER.PREMIUM_VERSION == false && MENU_MANAGER.MONEYS == false) {
			NEED_SHOW_BONUS = true;
		}
		else{
			NEED_SHOW_BONUS = false;
		}

		// Reloads money from prefs so the label shows any value saved since the last enable. A
		// missing key reads as 0.
		GAME.PLAYER_MONEY = PlayerPrefs.GetInt("PLAYER_MONEY");
		if(GAME.LANGUAGE == "RUSSIAN") PLAYER_MONEY.text = GAME.PLAYER_MONEY+" Руб";
		else PLAYER_MONEY.text = GAME.PLAYER_MONEY+" Rub";

		// A missing key also reads as 0, so either a fresh install or a save without FIRST_LAUNCH
		// gets the new-game layout, with NEW_GAME_BUTTON moved to x = -777.32 and the continue,
		// design, garage and targets buttons hidden.
		if (PlayerPrefs.GetInt ("CARRER") == 0 || PlayerPrefs.GetInt ("FIRST_LAUNCH") == 0) {

			CONTINUE_BUTTON2.SetActive(true);
			NEW_GAME_BUTTON.transform.localPosition = new Vector2(-777.32f,-545.3f);
			INFO_BOX.SetActive(false);
			CONTINUE_BUTTON1.SetActive(false);
			CONTINUE_BUTTON.SetActive(false);
			DESIGN_BUTTON.SetActive(false);
			GARAGE_BUTTON.SetActive(false);
			TARGETS_BUTTON.SetActive(false);

		}	
		else{

			NEW_GAME_BUTTON.transform.localPosition = new Vector2(-419.9f,-545.3f);
			DESIGN_BUTTON.SetActive(true);
			GARAGE_BUTTON.SetActive(true);
			TARGETS_BUTTON.SetActive(true);
			CONTINUE_BUTTON2.SetActive(false);
			INFO_BOX.SetActive(true);
			CONTINUE_BUTTON1.SetActive(true);
			CONTINUE_BUTTON.SetActive(true);

		}

		// A colour of all zeros, alpha included, makes these tint materials fully transparent.
		RUST_KUZOV.color 	= new Color (0, 0, 0, 0);
		DIRT_MAT_WHEEL.color 	= new Color (0, 0, 0, 0);
		DIRT_MAT_ZIL.color 	= new Color (0, 0, 0, 0);

		ZIL_SKIN.mainTexture = null;
		ZIL_SKIN.color 		= new Color (0, 0, 0, 0);

		// CARRER_PROFILE resets ZADANIE_0 to 0, so a freshly created career opens with FUEL and
		// REMONT hidden.
		if (PlayerPrefs.GetInt ("ZADANIE_0") == 0) {

			FUEL.SetActive(false);
			REMONT.SetActive(false);
			
		}

		if (PlayerPrefs.GetInt ("CARRER") == 0) {
			
			MONEY.SetActive(false);

		}

	}

	void Update () {

		bool x;
		x = true;
		// CHANGE_MODE always follows CONTINUE_BUTTON's visibility, so it is shown only when a
		// career can be continued.
		if (CONTINUE_BUTTON.activeInHierarchy == false) {
			CHANGE_MODE.SetActive(false);
		} else {
			CHANGE_MODE.SetActive(true);
		}

		// Within one frame the last SetActive call wins. These hides can therefore be undone by
		// the NEED_SHOW_FUEL and NEED_SHOW_REMONT branches below when an ad is ready.
		if (PlayerPrefs.GetInt ("CARRER") == 0) {
			
			FUEL.SetActive(false);
			REMONT.SetActive(false);
			
		}	

		if (PlayerPrefs.GetInt ("ZADANIE_0") == 0) {

			REMONT.SetActive(false);
			
		}

		// When the flags allow it but no rewarded ad is ready, MONEY keeps whatever state it
		// already had; it is only forced off in the else branch.
		if (NEED_SHOW_BONUS == x && GARAGE_BUTTON.activeInHierarchy == x) {

			if(GameADS.IsReadyRewarded == true){
			
				MONEY.SetActive(true);

			}

		} else {

			MONEY.SetActive(false);

		}

		// Runs after the ad check so that MONEYS overrides it.
		if (MENU_MANAGER.MONEYS == true) {

			MONEY.SetActive(false);

		}		

		if (NEED_SHOW_FUEL) {
			
			if(GameADS.IsReadyRewarded == true){

				FUEL.SetActive(true);
				
			}
			
		} else {
			
			FUEL.SetActive(false);
			
		}

		if (NEED_SHOW_REMONT) {
			
			if(GameADS.IsReadyRewarded == true){

				REMONT.SetActive(true);
				
			}
			
		} else {
			
			REMONT.SetActive(false);
			
		}

		// Runs after every offer check, so premium always hides all three offers.
		if (MENU_MANAGER.PREMIUM_VERSION == true) {
		
			MONEY.SetActive(false);
			FUEL.SetActive(false);
			REMONT.SetActive(false);

		}
		

		// With premium, PREMIUM shows everywhere except the garage. Without premium, neither
		// branch runs and PREMIUM keeps its current state.
		if (GARAGE_UI.activeInHierarchy == x && MENU_MANAGER.PREMIUM_VERSION == true) {
		
			PREMIUM.SetActive (false);
		
		} else if (MENU_MANAGER.PREMIUM_VERSION == true) {
		
			PREMIUM.SetActive (true);
		
		}

		if(GAME.LANGUAGE == "RUSSIAN") PLAYER_MONEY.text = GAME.PLAYER_MONEY+" Руб";
		else PLAYER_MONEY.text = GAME.PLAYER_MONEY+" Rub";

		// Negative balances turn red, for example -150 gives "-150 Rub" in red.
		if (GAME.PLAYER_MONEY < 0) PLAYER_MONEY.color = new Color (1,0,0,1);
		else PLAYER_MONEY.color = new Color (1,1,1,1);

	}


	public void CLOSE_COMPLETE(){

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

		COMPLETE_UI.SetActive (false);
		CARRER_UI.SetActive (true);
		BLUR.enabled = false;
		BLUR2.enabled = false;
		
	}

	public void OPEN_TARGETS(){

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

		TARGETS_UI.SetActive (true);
		CARRER_UI.SetActive (false);
		BLUR.enabled = true;
		BLUR2.enabled = true;
		
	}

	public void CLOSE_TARGETS(){

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

		TARGETS_UI.SetActive (false);
		CARRER_UI.SetActive (true);
		BLUR.enabled = false;
		BLUR2.enabled = false;

		// When the targets are complete, the same click that closes them opens COMPLETE_UI
		// instead, so CARRER_UI and the blurs set just above are immediately switched back.
		if (TARGETS_.COMPLETE) {

			COMPLETE_UI.SetActive (true);
			CARRER_UI.SetActive (false);
			BLUR.enabled = true;
			BLUR2.enabled = true;

		}
		
	}

	public void OPEN_DESIGN(){

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

		DESIGN_UI.SetActive (true);
		CARRER_UI.SetActive (false);
		BLUR.enabled = true;
		BLUR2.enabled = true;
		
	}

	public void CLOSE_DESIGN(){

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

		DESIGN_UI.SetActive (false);
		CARRER_UI.SetActive (true);
		BLUR.enabled = false;
		BLUR2.enabled = false;
		
	}

	public void CLOSE_GARAGE(){

		// Restores the default paint of (0, 0.68, 1, 1), the same as the R_COLOR to A_COLOR values
		// CARRER_PROFILE saves, and resets the reflection cube to GLOSS.
		RUST_KUZOV.color 	= new Color (0, 0, 0, 0);
		DIRT_MAT_WHEEL.color 	= new Color (0, 0, 0, 0);
		DIRT_MAT_ZIL.color 	= new Color (0, 0, 0, 0);

		ZIL_COLOR.SetColor("_ReflectColor",  new Color(0, 0.68f, 1.0f, 1));
		ZIL_COLOR.color = new Color(0, 0.68f, 1.0f, 1);
		ZIL_COLOR.SetTexture("_Cube", GLOSS);

		ZIL_SKIN.mainTexture = null;
		ZIL_SKIN.color 		= new Color (0, 0, 0, 0);

		CAM1.SetActive (true);
		CAM2.SetActive (true);

		MAIN_BACKGROUND.SetActive (true);
		GARAGE_BACKGROUND.SetActive (false);
		GARAGE_UI.SetActive (false);
		CARRER_UI.SetActive (true);

		// In Unity, enabling runs OnEnable and disabling runs OnDisable. Setting true then false
		// runs both once and leaves the picker disabled outside the garage.
		CP.enabled = true;
		CP.enabled = false;

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

	}

	public void OPEN_GARAGE(){

		// Turns off the menu cameras while the garage scene is shown; CLOSE_GARAGE turns them back
		// on.
		CAM1.SetActive (false);
		CAM2.SetActive (false);

		MAIN_BACKGROUND.SetActive (false);
		GARAGE_BACKGROUND.SetActive (true);
		GARAGE_UI.SetActive (true);
		CARRER_UI.SetActive (false);

		// The reverse order leaves the picker enabled and makes its OnEnable run even if it was
		// already enabled.
		CP.enabled = false;
		CP.enabled = true;

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

	}
}
