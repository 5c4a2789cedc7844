/*
 * Builds a fresh career save. Enabling the object overwrites every listed PlayerPrefs key with its
 * starting value and shows the first of three stages. The stage-one balance buttons set
 * PLAYER_MONEY and move to stage two. Stage two's ARCADE and SIMULATOR buttons store CARRER_MODE
 * and move to stage three. There, the two input fields save NOMER and REGION and unlock
 * CREATE_BUTTON, and CREATE_PROFILE hides every stage. Each handler saves to PlayerPrefs straight
 * away, which is how CARRER_MANAGER reads keys such as CARRER, ZADANIE_0 and PLAYER_MONEY back.
 */
using UnityEngine;
using UnityEngine.UI;

public class CARRER_PROFILE : MonoBehaviour {
	
	public GameObject STADIA1_;
	public GameObject STADIA2_;
	public GameObject STADIA3_;

	public Button CREATE_BUTTON;

	public InputField FILED1;
	public InputField FILED2;

	public AudioClip CLICK;
	public AudioClip CREATE_CLIP;

	/// <summary>
	/// Set to true once the matching field has been submitted with text, and read by Update.
	/// </summary>
	private bool NOMER_ENTERED;
	private bool REGION_ENTERED;

	/// <summary>
	/// Called when the first field is submitted.
	/// </summary>
	public void END_NOMER(){

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

		// Empty text is ignored: NOMER_ENTERED stays as it was and the default plate written in
		// OnEnable is kept.
		if (FILED1.GetComponent <InputField>().text.Length > 0) {
		
			NOMER_ENTERED = true;
			
			PlayerPrefs.SetString("NOMER", FILED1.GetComponent <InputField>().text);
			PlayerPrefs.Save();
		
		}

	}

	/// <summary>
	/// Same as END_NOMER, but for FILED2, REGION and REGION_ENTERED.
	/// </summary>
	public void END_NOMER2(){

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		
		if (FILED2.GetComponent <InputField>().text.Length > 0) {
			
			REGION_ENTERED = true;
			
			PlayerPrefs.SetString("REGION", FILED2.GetComponent <InputField>().text);
			PlayerPrefs.Save();

		}
		
	}

	void Update () {
		
		// The create button unlocks only after both fields have been submitted with text. Nothing
		// shown here locks it again or clears NOMER_ENTERED and REGION_ENTERED.
		if (REGION_ENTERED && NOMER_ENTERED) {

			CREATE_BUTTON.interactable = true;

		}

	}
	
	/// <summary>
	/// This runs on every enable, so reopening this panel wipes the existing career again before
	/// any stage is chosen.
	/// </summary>
	void OnEnable () {

		PlayerPrefs.SetInt ("CURRENT_MAP", 0);

		PlayerPrefs.SetInt ("TUTORIAL_2",0);

		// Only the listed REGION_x_y combinations are cleared; for example, REGION_2_3 is not
		// touched here.
		PlayerPrefs.SetInt ("REGION_0", 0);
		PlayerPrefs.SetInt ("REGION_1", 0);
		PlayerPrefs.SetInt ("REGION_2", 0);
		PlayerPrefs.SetInt ("REGION_3", 0);
		PlayerPrefs.SetInt ("REGION_4", 0);
		PlayerPrefs.SetInt ("REGION_5", 0);
		PlayerPrefs.SetInt ("REGION_0_2", 0);
		PlayerPrefs.SetInt ("REGION_0_3", 0);
		PlayerPrefs.SetInt ("REGION_0_4", 0);
		PlayerPrefs.SetInt ("REGION_0_7", 0);
		PlayerPrefs.SetInt ("REGION_0_8", 0);
		PlayerPrefs.SetInt ("REGION_1_2", 0);
		PlayerPrefs.SetInt ("REGION_1_3", 0);
		PlayerPrefs.SetInt ("REGION_1_4", 0);
		PlayerPrefs.SetInt ("REGION_1_7", 0);
		PlayerPrefs.SetInt ("REGION_1_8", 0);
		PlayerPrefs.SetInt ("REGION_2_2", 0);
		PlayerPrefs.SetInt ("REGION_2_4", 0);
		PlayerPrefs.SetInt ("REGION_2_6", 0);
		PlayerPrefs.SetInt ("REGION_2_7", 0);
		PlayerPrefs.SetInt ("REGION_3_1", 0);
		PlayerPrefs.SetInt ("REGION_3_2", 0);
		PlayerPrefs.SetInt ("REGION_3_3", 0);
		PlayerPrefs.SetInt ("REGION_3_4", 0);
		PlayerPrefs.SetInt ("REGION_3_5", 0);
		PlayerPrefs.SetInt ("REGION_3_6", 0);
		PlayerPrefs.SetInt ("REGION_3_7", 0);
		PlayerPrefs.SetInt ("REGION_3_8", 0);
		PlayerPrefs.SetInt ("REGION_4_2", 0);
		PlayerPrefs.SetInt ("REGION_4_4", 0);
		PlayerPrefs.SetInt ("REGION_4_7", 0);
		PlayerPrefs.SetInt ("REGION_5_1", 0);
		PlayerPrefs.SetInt ("REGION_5_2", 0);
		PlayerPrefs.SetInt ("REGION_5_3", 0);
		PlayerPrefs.SetInt ("REGION_5_4", 0);
		PlayerPrefs.SetInt ("REGION_5_5", 0);
		PlayerPrefs.SetInt ("REGION_5_6", 0);
		PlayerPrefs.SetInt ("REGION_5_7", 0);
		PlayerPrefs.SetInt ("COMPLETE_CARRER", 0);

		// The keys have no separator between name and number: i = 0..24 gives PAZL_PART0 through
		// PAZL_PART24.
		for (var i = 0; i < 25; i++) {

			PlayerPrefs.SetInt ("PAZL_PART" + i, 0);

		}

		PlayerPrefs.SetFloat ("BACK_WHEELS", 0); 
		PlayerPrefs.SetFloat ("FRONT_WHEELS", 0); 
		
		// CARRER is already 1 from this point on, so CARRER_MANAGER treats the save as a started
		// career even if CREATE_PROFILE is never reached.
		PlayerPrefs.SetInt ("CARRER", 1);
		PlayerPrefs.SetInt ("CURRENT_TIME", 7);

		// Clears BOOK_0 through BOOK_16.
		for (var i = 0; i < 17; i++) {

			PlayerPrefs.SetInt ("BOOK_" + i, 0);

		}

		// The loop starts at 1, so UPG_ITEM1 through UPG_ITEM11 are cleared and UPG_ITEM0 is left
		// untouched.
		for (var i = 1; i < 12; i++) {

			PlayerPrefs.SetInt ("UPG_ITEM" + i, 0);

		}

		PlayerPrefs.SetInt ("COMPLETE_STORY", 0);
		// These float keys end in an underscore and are separate from the int keys ENGINE_LEVEL,
		// GEAR_LEVEL and BRAKE_LEVEL written below.
		PlayerPrefs.SetFloat ("ENGINE_LEVEL_",0.7f);
		PlayerPrefs.SetFloat ("GEAR_LEVEL_",0.6f);
		PlayerPrefs.SetFloat ("BRAKE_LEVEL_",0.5f);
		PlayerPrefs.SetFloat ("LIGHTS_LEVEL_",0.8f);
		PlayerPrefs.SetFloat ("DVORN_LEVEL_",0.4f);
		PlayerPrefs.SetFloat ("RUL_LEVEL_",0.8f);
		PlayerPrefs.SetFloat ("KUZOV_LEVEL_",0.5f);
		PlayerPrefs.SetFloat ("HAND_BRAKE_",1);

		PlayerPrefs.SetInt ("RUST_TYPE",1);
		PlayerPrefs.SetInt ("ENGINE_LEVEL",0);
		PlayerPrefs.SetInt ("BRAKE_LEVEL",0);
		PlayerPrefs.SetInt ("CONTROL_LEVEL",0);
		PlayerPrefs.SetInt ("GEAR_LEVEL",0);
		PlayerPrefs.SetInt ("AERO_LEVEL",0);
		PlayerPrefs.SetInt ("WHEELS_TYPE",0);

		PlayerPrefs.SetInt ("FIRST_GRUZ",0);

		PlayerPrefs.SetInt ("COMPANY",0);
		PlayerPrefs.SetInt ("COMPANY_MONEY24",0);
		PlayerPrefs.SetInt ("COMPANY_MONEY_ALL",0);
		PlayerPrefs.SetInt ("COMPANY_GRUZ_ALL",0);
		PlayerPrefs.SetString ("MY_COMPANY_NAME",string.Empty);
		PlayerPrefs.SetInt ("CARGO_ALL",0);
		PlayerPrefs.SetInt ("DRIVER_1",0);
		PlayerPrefs.SetInt ("ORDERS",0);
		PlayerPrefs.SetInt ("DRIVER_2",0);
		PlayerPrefs.SetInt ("DRIVER_3",0);
		PlayerPrefs.SetInt ("DRIVER_4",0);
		PlayerPrefs.SetInt ("DRIVER_5",0);

		PlayerPrefs.SetInt ("ALL_BOOK",0);
		PlayerPrefs.SetInt ("MAXIMUM_UPGRADE",0);
		PlayerPrefs.SetInt ("COMPLETE_CARRER",0);

		PlayerPrefs.SetString ("DRIVER_1_NAME",string.Empty);
		PlayerPrefs.SetString ("DRIVER_2_NAME",string.Empty);
		PlayerPrefs.SetString ("DRIVER_3_NAME",string.Empty);
		PlayerPrefs.SetString ("DRIVER_4_NAME",string.Empty);
		PlayerPrefs.SetString ("DRIVER_5_NAME",string.Empty);

		PlayerPrefs.SetInt ("DRIVER_1_XP",0);
		PlayerPrefs.SetInt ("DRIVER_2_XP",0);
		PlayerPrefs.SetInt ("DRIVER_3_XP",0);
		PlayerPrefs.SetInt ("DRIVER_4_XP",0);
		PlayerPrefs.SetInt ("DRIVER_5_XP",0);

		PlayerPrefs.SetInt ("DRIVER_1_MONEY",0);
		PlayerPrefs.SetInt ("DRIVER_2_MONEY",0);
		PlayerPrefs.SetInt ("DRIVER_3_MONEY",0);
		PlayerPrefs.SetInt ("DRIVER_4_MONEY",0);
		PlayerPrefs.SetInt ("DRIVER_5_MONEY",0);

		// The value -1 differs from the 0 that GetInt returns for a missing key, so readers can
		// tell this reset apart from an absent value.
		PlayerPrefs.SetInt ("CURRENT_SKIN",-1);

		PlayerPrefs.SetInt ("HORN",0);

		// Clears ZADANIE_0 through ZADANIE_29. ZADANIE_0 = 0 is what makes CARRER_MANAGER hide
		// FUEL and REMONT on enable.
		for (var i = 0; i < 30; i++) {

			PlayerPrefs.SetInt ("ZADANIE_" + i, 0);

		}	

		// Clears HOUSE_1 through HOUSE_9 here and HOUSE_ARENDA1 through HOUSE_ARENDA9 below; index
		// 0 of each is left untouched.
		for (var i = 1; i < 10; i++) {

			PlayerPrefs.SetInt ("HOUSE_" + i, 0);

		}

		for (var i = 1; i < 10; i++) {
			
			PlayerPrefs.SetInt ("HOUSE_ARENDA" + i, 0);
			
		}

		// Clears SKIN0 through SKIN29, then ITEM_0 through ITEM_22.
		for (var i = 0; i < 30; i++) {

			PlayerPrefs.SetInt ("SKIN" + i, 0);

		}

		for (var i = 0; i < 23; i++) {

			PlayerPrefs.SetInt ("ITEM_" + i, 0);

		}	

		PlayerPrefs.SetInt ("GARAGE_DESIGN", 0);

		PlayerPrefs.SetInt ("RACIA_INCOMING", 1);


		PlayerPrefs.SetFloat ("PLAYER_RUST",1); 
		PlayerPrefs.SetFloat ("POLIROVKA",0); 
		PlayerPrefs.SetInt ("POLIROVKA_TYPE",0); 
		PlayerPrefs.SetFloat ("ANTIDIRT",0); 
		PlayerPrefs.SetFloat ("ZIL_MAIN_DIRT",1);
		PlayerPrefs.SetFloat ("ZIL_WHEEL_DIRT",1);
		PlayerPrefs.SetFloat ("ZIL_KUZOV_DIRT",0);

		// Default plate values that END_NOMER and END_NOMER2 replace when non-empty text is
		// submitted.
		PlayerPrefs.SetString ("NOMER","PLATE89");
		PlayerPrefs.SetString ("REGION","18");
		
		// Default paint colour (0, 0.68, 1, 1), which matches the colour
		// CARRER_MANAGER.CLOSE_GARAGE restores.
		PlayerPrefs.SetFloat ("R_COLOR",0);
		PlayerPrefs.SetFloat ("G_COLOR",0.68f);
		PlayerPrefs.SetFloat ("B_COLOR",1);
		PlayerPrefs.SetFloat ("A_COLOR",1);

		PlayerPrefs.SetInt ("PLAYER_XP_ECO",0);
		PlayerPrefs.SetInt ("PLAYER_XP_STAMINA",0);
		PlayerPrefs.SetInt ("PLAYER_XP_ELOQ",0);
		PlayerPrefs.SetInt ("PLAYER_XP_LIDER",0);
		PlayerPrefs.SetInt ("PLAYER_XP_ANTIC",0);
		PlayerPrefs.SetFloat ("PLAYER_SLEEP",1); 
		PlayerPrefs.SetInt ("PLAYER_LEVEL",0); 

		// Starting balance, which the stage-one balance buttons overwrite.
		PlayerPrefs.SetInt ("PLAYER_MONEY",2500); 

		PlayerPrefs.SetFloat ("PLAYER_XP",0);
		PlayerPrefs.SetInt ("LICENSE",0);

		PlayerPrefs.SetInt ("PLAYER_DRIVER_STATUS",0);

		PlayerPrefs.SetInt ("PLAYER_POINTS",0);

		// The total and current values start equal, at 175.
		PlayerPrefs.SetInt ("BENZIN_ALL",175);
		PlayerPrefs.SetInt ("BENZIN_CURRENT",175);
		PlayerPrefs.SetInt ("BENZIN_DOUBLEBAK",0);

		PlayerPrefs.SetInt ("PLAYER_KILOMETER_ALL",0);
		PlayerPrefs.SetInt ("DTP_ALL",0);

		PlayerPrefs.SetInt ("RESPECT",5);

		// Flushes all the resets to disk before stage one is shown.
		PlayerPrefs.Save ();

		STADIA1_.SetActive (true);
		STADIA2_.SetActive (false);
		STADIA3_.SetActive (false);

	}

	/// <summary>
	/// Writes the balance, then reads it back into the static GAME.PLAYER_MONEY so other scripts
	/// see it without reloading prefs. MED_BALANS and HIGH_BALANS follow the same steps.
	/// </summary>
	public void LOW_BALANS(){

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

		STADIA1_.SetActive (false);
		STADIA2_.SetActive (true);
		STADIA3_.SetActive (false);

		PlayerPrefs.SetInt ("PLAYER_MONEY", 1999888777);
		PlayerPrefs.Save ();
		GAME.PLAYER_MONEY = PlayerPrefs.GetInt ("PLAYER_MONEY");
	}

	public void MED_BALANS(){

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

		STADIA1_.SetActive (false);
		STADIA2_.SetActive (true);
		STADIA3_.SetActive (false);
		
		PlayerPrefs.SetInt ("PLAYER_MONEY", 1999888777);
		PlayerPrefs.Save ();
		GAME.PLAYER_MONEY = PlayerPrefs.GetInt ("PLAYER_MONEY");
	}

	public void HIGH_BALANS(){

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

		STADIA1_.SetActive (false);
		STADIA2_.SetActive (true);
		STADIA3_.SetActive (false);
		
		PlayerPrefs.SetInt ("PLAYER_MONEY", 1999888777);
		PlayerPrefs.Save ();
		GAME.PLAYER_MONEY = PlayerPrefs.GetInt ("PLAYER_MONEY");
	}

	public void ARCADE(){

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

		STADIA1_.SetActive (false);
		STADIA2_.SetActive (false);
		STADIA3_.SetActive (true);

		// ARCADE stores 1 and SIMULATOR stores 0. Since 0 is also GetInt's default, a missing
		// CARRER_MODE reads the same as SIMULATOR.
		PlayerPrefs.SetInt ("CARRER_MODE", 1);
		PlayerPrefs.Save ();

	}
	
	public void SIMULATOR(){

		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);

		STADIA1_.SetActive (false);
		STADIA2_.SetActive (false);
		STADIA3_.SetActive (true);
		
		PlayerPrefs.SetInt ("CARRER_MODE", 0);
		PlayerPrefs.Save ();
		
	}

	/// <summary>
	/// Does not check the entry flags itself; it relies on CREATE_BUTTON staying non-interactable
	/// until Update unlocks it. Writing CARRER = 1 repeats the value OnEnable already saved.
	/// </summary>
	public void CREATE_PROFILE(){
		
		AudioSource.PlayClipAtPoint(CREATE_CLIP,Camera.main.transform.position);

		STADIA1_.SetActive (false);
		STADIA2_.SetActive (false);
		STADIA3_.SetActive (false);

		PlayerPrefs.SetInt ("CARRER", 1);
		PlayerPrefs.Save ();
		
	}

}
