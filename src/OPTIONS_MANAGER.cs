/*
 * Runs an options menu: it switches between a main panel and its video, audio, control and misc
 * sub-panels, marks each stored setting by tinting the matching selector button, and writes each
 * selection to PlayerPrefs, saving straight away. OnEnable is the read side, reloading the
 * settings keys and recolouring the buttons, while the public parameterless SET_ and CHANGE_
 * methods each store one choice. Several of them also copy the value into static fields on GAME,
 * RCC_Settings or DAMAGE_SYSTEM, or apply it at once to QualitySettings, Screen, AudioListener or
 * camera components. Two confirmed reset paths overwrite whole key groups with fixed defaults,
 * save and quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Audio;  
using UnityEngine.EventSystems; 

public class OPTIONS_MANAGER : MonoBehaviour
{  
    [Header("SOUND")]
    public AudioClip CLICK;  

    [Header("CAMERAS")]
    public GameObject CAM1;
    public GameObject CAM2;
    public GameObject CAM3;
       
    [Header("SnaPSHOTS")]
    public GameObject DELETE_ALL_SETTING;
    public GameObject DELETE_ALL_SAVES;
    public GameObject BLOOM;
    public GameObject BLOOM2;

    [Header("MAIN PANELS")]
    public GameObject MAIN;
    public GameObject VIDEO;
    public GameObject AUDIO;
    public GameObject CONTROLS;
    public GameObject MISC;
    
    [Header("VIDEO")]         
    public GameObject GRAPHICS_PROFILE_LOW;
    public GameObject GRAPHICS_PROFILE_MED;
    public GameObject GRAPHICS_PROFILE_HIGH; 
    
    /// <summary>
    /// One button per RESOLUTION percentage. The stored key holds the number itself, 60 to 100 in
    /// steps of 10, not an index, and OnEnable matches those exact values; any other stored number
    /// leaves all five tints as they were.
    /// </summary>
    public GameObject VIDEO_QUALITY_60;
    public GameObject VIDEO_QUALITY_70;
    public GameObject VIDEO_QUALITY_80;
    public GameObject VIDEO_QUALITY_90;
    public GameObject VIDEO_QUALITY_100;   
    
    public GameObject TEXTURE_QUALITY_LOW;
    public GameObject TEXTURE_QUALITY_MED;
    public GameObject TEXTURE_QUALITY_HIGH;

    public GameObject VIEW_DISTANCE_LOW;
    public GameObject VIEW_DISTANCE_MED;
    public GameObject VIEW_DISTANCE_HIGH;
    public GameObject VIEW_DISTANCE_ULTRA;
    
    public GameObject TERRAIN_LOW;
    public GameObject TERRAIN_MED;
    public GameObject TERRAIN_HIGH; 
    public GameObject TERRAIN_ULTRA; 

    public GameObject FILTER_LOW;
    public GameObject FILTER_MED;
    public GameObject FILTER_HIGH;  
    
    /// <summary>
    /// SHADOW_OFF and SHADOW_ON are the selector buttons, while SHADOW and SHADOW2 are scene
    /// objects that the shadow handlers activate and deactivate together along with the SHADOW key.
    /// </summary>
    public GameObject SHADOW_OFF;
    public GameObject SHADOW_ON;
    public GameObject SHADOW;
    public GameObject SHADOW2;

    public GameObject VINTAGE_OFF;
    public GameObject VINTAGE_ON;    

    public GameObject TRAFFIC_LOW;
    public GameObject TRAFFIC_MED;
    public GameObject TRAFFIC_HIGH;

    public GameObject ANIMALS_OFF;
    public GameObject ANIMALS_ON;

    public GameObject CITIZEN_OFF;
    public GameObject CITIZEN_ON;

    public GameObject PEDESTR_OFF;
    public GameObject PEDESTR_ON;    

    public GameObject LIGHT_LOW;
    public GameObject LIGHT_HIGH;

    [Header("AUDIO")]
    public Slider MASTER_VOLUME_;
    public Slider RADIO_VOLUME_;
    public Slider ENGINE_VOLUME_;
    
    [Header("Control")]
    public Button CONTROL_1_BUT;
    public Button CONTROL_2_BUT;
    public Button CONTROL_3_BUT;
    public Button CONTROL_4_BUT;  
    /// <summary>
    /// Status label for the fourth control button, set to a connected or not-found message.
    /// GAME.LANGUAGE, not the LANGUAGE key, picks the text: it is compared with the literal
    /// RUSSIAN, and any other value gets the English message.
    /// </summary>
    public Text CONTROL_4_BUT_TXT;    
    /// <summary>
    /// Sensitivity sliders shown on a tenfold scale: a stored 0.5 appears as 5, and the CHANGE_
    /// handlers divide by 10 to get back to the stored fraction.
    /// </summary>
    public Slider SPEED_CONTROL_;
    public Slider ACS_SPEED_;   
    /// <summary>
    /// Cruise-control buttons. Each handler stores a fraction in CC_SPEED (0.6, 0.8 or 1) and sets
    /// DAMAGE_SYSTEM.CC_SPEED to the matching 60, 80 or 100; the selected button is tinted (0, 0.8,
    /// 0, 0.9) and the others grey (0.3, 0.3, 0.3, 0.6).
    /// </summary>
    public Button CC_60KM;
    public Button CC_80KM;
    public Button CC_100KM;

    [Header("Misc")]
    public GameObject LANGUAGE_RUS;
    public GameObject LANGUAGE_ENG;
    public GameObject VIBRATE_OFF;
    public GameObject VIBRATE_ON;     
    public GameObject HINTS_OFF;
    public GameObject HINTS_ON;
    public GameObject RAIN_LOW;
    public GameObject RAIN_MED;
    public GameObject RAIN_HIGH;
    
    public GameObject TIME_LOW;
    public GameObject TIME_MED;
    public GameObject TIME_HIGH;

    public GameObject EVENTS_LOW;
    public GameObject EVENTS_MED;
    public GameObject EVENTS_HIGH;

    public GameObject NOISE_OFF;
    public GameObject NOISE_ON;

    /// <summary>
    /// Three-way selector for START_POSITION: POSITION_OFF stores 0, POSITION_ON 1 and
    /// POSITION_NORMAL 2, the value DELETE_ALL_SETTINGS restores.
    /// </summary>
    public GameObject POSITION_OFF;
    public GameObject POSITION_ON;
    public GameObject POSITION_NORMAL; 
    
    /// <summary>
    /// For GEAR the stored values run opposite to the button names: the OFF button stores 1 and the
    /// ON button 0. OnEnable reads the key with the same mapping, so both sides have to change
    /// together.
    /// </summary>
    public GameObject GEAR_OFF;
    public GameObject GEAR_ON;

    public GameObject LEAVES_OFF;
    public GameObject LEAVES_ON;  
        
    public GameObject WEATHER_OFF;
    public GameObject WEATHER_ON;

    public GameObject HANDS_OFF;
    public GameObject HANDS_ON;

    public GameObject KUZOV_OFF;
    public GameObject KUZOV_ON;

    /// <summary>
    /// METKA buttons drive the WAYPOINT_ key with the same reversed mapping as GEAR: METKA_OFF
    /// stores 1 and METKA_ON stores 0.
    /// </summary>
    public GameObject METKA_OFF;
    public GameObject METKA_ON;    

    /// <summary>
    /// BLOOM_OFF and BLOOM_ON only display the BLOOM key in OnEnable; within this class the only
    /// write to BLOOM is in DELETE_ALL_SAVES_, which sets it to 0.
    /// </summary>
    public GameObject BLOOM_OFF;
    public GameObject BLOOM_ON; 
 
    /// <summary>
    /// Resets progress, economy and vehicle state by overwriting each key with a fixed starting
    /// value rather than calling PlayerPrefs.DeleteKey or DeleteAll, so later reads see these
    /// values, not the getters' missing-key defaults. Settings keys such as volume and graphics are
    /// left alone; of the keys DELETE_ALL_SETTINGS writes, only BACK_WHEELS and FRONT_WHEELS appear
    /// here too. It ends with Save and Application.Quit; in the editor Quit has no effect, so the
    /// session keeps running with the new values.
    /// </summary>
    void DELETE_ALL_SAVES_()
    {         
        // SNAPSHOTS  ***********************************************************************************************
        PlayerPrefs.SetInt("BLOOM", 0);
        
        // TUTORIAL  ***********************************************************************************************
        PlayerPrefs.SetInt("CURRENT_MAP", 0);
        PlayerPrefs.SetInt("TUTORIAL_2", 0);
        
        // REGION  ***********************************************************************************************
        PlayerPrefs.SetInt("REGION_0", 0);
        // Region keys are a fixed hand-written list rather than a loop, and their suffixes are not
        // contiguous, so a new region key is reset only if it is added here by name.
        PlayerPrefs.SetInt("REGION_1", 0);
        PlayerPrefs.SetInt("REGION_2", 0);
        PlayerPrefs.SetInt("REGION_3", 0);
        PlayerPrefs.SetInt("REGION_4", 0);
        PlayerPrefs.SetInt("REGION_5", 0);
        PlayerPrefs.SetInt("REGION_0_2", 0);
        PlayerPrefs.SetInt("REGION_0_3", 0);
        PlayerPrefs.SetInt("REGION_0_4", 0);
        PlayerPrefs.SetInt("REGION_0_7", 0);
        PlayerPrefs.SetInt("REGION_0_8", 0);
        PlayerPrefs.SetInt("REGION_1_2", 0);
        PlayerPrefs.SetInt("REGION_1_3", 0);
        PlayerPrefs.SetInt("REGION_1_4", 0);
        PlayerPrefs.SetInt("REGION_1_7", 0);
        PlayerPrefs.SetInt("REGION_1_8", 0);
        PlayerPrefs.SetInt("REGION_2_2", 0);
        PlayerPrefs.SetInt("REGION_2_4", 0);
        PlayerPrefs.SetInt("REGION_2_6", 0);
        PlayerPrefs.SetInt("REGION_2_7", 0);
        PlayerPrefs.SetInt("REGION_3_1", 0);
        PlayerPrefs.SetInt("REGION_3_2", 0);
        PlayerPrefs.SetInt("REGION_3_3", 0);
        PlayerPrefs.SetInt("REGION_3_4", 0);
        PlayerPrefs.SetInt("REGION_3_5", 0);
        PlayerPrefs.SetInt("REGION_3_6", 0);
        PlayerPrefs.SetInt("REGION_3_7", 0);
        PlayerPrefs.SetInt("REGION_3_8", 0);
        PlayerPrefs.SetInt("REGION_4_2", 0);
        PlayerPrefs.SetInt("REGION_4_4", 0);
        PlayerPrefs.SetInt("REGION_4_7", 0);
        PlayerPrefs.SetInt("REGION_5_1", 0);
        PlayerPrefs.SetInt("REGION_5_2", 0);
        PlayerPrefs.SetInt("REGION_5_3", 0);
        PlayerPrefs.SetInt("REGION_5_4", 0);
        PlayerPrefs.SetInt("REGION_5_5", 0);
        PlayerPrefs.SetInt("REGION_5_6", 0);
        PlayerPrefs.SetInt("REGION_5_7", 0);
        
        // CURRENT MAP  ***********************************************************************************************
        PlayerPrefs.SetInt("CURRENT_MAP", 0);
        
        // CARRER  ***********************************************************************************************
        PlayerPrefs.SetInt("CARRER_MODE", 0);

        PlayerPrefs.SetInt("CARRER", 0);

        // BOOK  ***********************************************************************************************
        for (int i = 0; i < 17; i++)
        {
            // The loop bound is exclusive, so this clears BOOK_0 through BOOK_16, seventeen keys.
            PlayerPrefs.SetInt("BOOK_" + i, 0);
        }   
        // UPGRADE  ***********************************************************************************************
        for (int i = 1; i < 12; i++)
        {
            // Starts at 1: UPG_ITEM1 to UPG_ITEM11 are cleared and UPG_ITEM0 is not touched. There
            // is no separator, so i = 11 builds UPG_ITEM11.
            PlayerPrefs.SetInt("UPG_ITEM" + i, 0);
        }

        PlayerPrefs.SetInt("GARAGE_DESIGN", 0);
        
             
       
        // PARKING SEASON  ***********************************************************************************************
        PlayerPrefs.SetInt("PARKING_SEASON_1", 0);
        // The five season groups, PARKING, RALLY, RACING, HILL and TRAFFIC, each with suffixes 1
        // to 3, are written one by one and all set to 0.
        PlayerPrefs.SetInt("PARKING_SEASON_2", 0);
        PlayerPrefs.SetInt("PARKING_SEASON_3", 0);
        
        PlayerPrefs.SetInt("RALLY_SEASON_1", 0);
        PlayerPrefs.SetInt("RALLY_SEASON_2", 0);
        PlayerPrefs.SetInt("RALLY_SEASON_3", 0);
        
        PlayerPrefs.SetInt("RACING_SEASON_1", 0);
        PlayerPrefs.SetInt("RACING_SEASON_2", 0);
        PlayerPrefs.SetInt("RACING_SEASON_3", 0);
        
        PlayerPrefs.SetInt("HILL_SEASON_1", 0);
        PlayerPrefs.SetInt("HILL_SEASON_2", 0);
        PlayerPrefs.SetInt("HILL_SEASON_3", 0);
        
        PlayerPrefs.SetInt("TRAFFIC_SEASON_1", 0);
        PlayerPrefs.SetInt("TRAFFIC_SEASON_2", 0);
        PlayerPrefs.SetInt("TRAFFIC_SEASON_3", 0);
        
        // PARKING  *************************************************************************************************

        for (int i = 0; i < 64; i++)
        {
            // Clears PARKING_REC0 to PARKING_REC63. Since the prefix is followed directly by the
            // index, these keys stay distinct from the PARKING keys below: PARKING_REC5 and
            // PARKING5 are different names.
            PlayerPrefs.SetInt("PARKING_REC" + i, 0);
        }       
        
        for (int i = 0; i < 64; i++)
        {
            // Clears PARKING0 to PARKING63 before the three writes that follow set their entries
            // to 1; reversing the order would leave all 64 at 0.
            PlayerPrefs.SetInt("PARKING" + i, 0);
        }
        
        // Indices 0, 21 and 42, each 21 apart, start at 1 after the reset; every other PARKING
        // entry stays 0.
        PlayerPrefs.SetInt("PARKING0", 1);
        PlayerPrefs.SetInt("PARKING21", 1);
        PlayerPrefs.SetInt("PARKING42", 1);

        for (int i = 0; i < 64; i++)
        {
            // Every PARKING_MEDAL entry is set to 4, not 0, so code reading these keys gets 4 as
            // the reset state rather than the missing-key default of 0.
            PlayerPrefs.SetInt("PARKING_MEDAL" + i, 4);
        }
        
        // TRAFFIC  *************************************************************************************************
        
        for (int i = 0; i < 64; i++)
        {
            // TRAFFIC0 to TRAFFIC63 follow the PARKING pattern: clear all 64, then set indices 0,
            // 21 and 42 to 1. The bare TRAFFIC key, a settings value written by
            // DELETE_ALL_SETTINGS and read by OnEnable, is a different key and is not touched
            // here.
            PlayerPrefs.SetInt("TRAFFIC" + i, 0);
        }

        PlayerPrefs.SetInt("TRAFFIC0", 1);
        PlayerPrefs.SetInt("TRAFFIC21", 1);
        PlayerPrefs.SetInt("TRAFFIC42", 1);
             
        for (int i = 0; i < 25; i++)
        {
            // PAZL_PART0 to PAZL_PART24, twenty-five keys, are cleared.
            PlayerPrefs.SetInt("PAZL_PART" + i, 0);
        }
        
        // RACING  *************************************************************************************************
        
        for (int i = 0; i < 64; i++)
        {
            // RACING0 to RACING63 are cleared, then indices 0, 21 and 42 are set to 1 just below;
            // as with PARKING, the loop has to run first.
            PlayerPrefs.SetInt("RACING" + i, 0);
        }
        
        PlayerPrefs.SetInt("RACING0", 1); 
        PlayerPrefs.SetInt("RACING21", 1);
        PlayerPrefs.SetInt("RACING42", 1);
               
        for (int i = 0; i < 64; i++)
        {
            // As with PARKING_MEDAL, the reset value for all 64 RACING_MEDAL keys is 4.
            PlayerPrefs.SetInt("RACING_MEDAL" + i, 4);
        }
      
        // HILL  *************************************************************************************************
        
        for (int i = 0; i < 68; i++)
        {
            // HILL uses a wider range, HILL0 to HILL67, and the entries set back to 1 are 0, 22
            // and 44, spaced 22 apart instead of 21. No HILL_MEDAL keys are written.
            PlayerPrefs.SetInt("HILL" + i, 0);
        }

        PlayerPrefs.SetInt("HILL0", 1);
        PlayerPrefs.SetInt("HILL22", 1);
        PlayerPrefs.SetInt("HILL44", 1);

        // RALLY  ***********************************************************************************************
        
        for (int i = 0; i < 64; i++)
        {
            // RALLY0 to RALLY63 are cleared with indices 0, 21 and 42 set to 1 afterwards, and
            // RALLY_MEDAL0 to RALLY_MEDAL63 are set to 4, mirroring the RACING block. TRAFFIC has
            // no medal keys.
            PlayerPrefs.SetInt("RALLY" + i, 0);
        }
        
        PlayerPrefs.SetInt("RALLY0", 1);       
        PlayerPrefs.SetInt("RALLY21", 1); 
        PlayerPrefs.SetInt("RALLY42", 1);        
                
        for (int i = 0; i < 64; i++)
        {
            PlayerPrefs.SetInt("RALLY_MEDAL" + i, 4);
        }

        // GARAGE  ***********************************************************************************************      

        // MAIN STUFF

        PlayerPrefs.SetFloat("ENGINE_LEVEL_", 0.7f);
        // These keys end in an underscore and hold floats written with SetFloat, while
        // ENGINE_LEVEL, GEAR_LEVEL and the others below, without the underscore, are separate
        // integer keys. The names must be kept exactly as written for each group to reach its own
        // keys.
        PlayerPrefs.SetFloat("GEAR_LEVEL_", 0.6f);
        PlayerPrefs.SetFloat("BRAKE_LEVEL_", 0.5f);        
        PlayerPrefs.SetFloat("LIGHTS_LEVEL_", 0.8f);
        PlayerPrefs.SetFloat("DVORN_LEVEL_", 0.4f);       
        PlayerPrefs.SetFloat("RUL_LEVEL_", 0.8f);
        PlayerPrefs.SetFloat("KUZOV_LEVEL_", 0.5f);
        PlayerPrefs.SetFloat("HAND_BRAKE_", 1.0f);      
 
        // LEVELS UPGRADE

        PlayerPrefs.SetInt("ENGINE_LEVEL", 0);
        // The integer upgrade levels and WHEELS_TYPE all return to 0.
        PlayerPrefs.SetInt("BRAKE_LEVEL", 0);
        PlayerPrefs.SetInt("CONTROL_LEVEL", 0);
        PlayerPrefs.SetInt("GEAR_LEVEL", 0);
        PlayerPrefs.SetInt("AERO_LEVEL", 0);
        PlayerPrefs.SetInt("WHEELS_TYPE", 0);

        // COMPANY  ***********************************************************************************************
        
        PlayerPrefs.SetInt("FIRST_GRUZ", 0);
        // Company and driver data: counters go to 0 and the name strings to string.Empty. Each of
        // the five drivers has NAME, XP and MONEY keys built on the same DRIVER_n prefix, written
        // out by hand for n = 1 to 5.
        PlayerPrefs.SetInt("COMPANY", 0);
        PlayerPrefs.SetInt("COMPANY_MONEY24", 0);
        PlayerPrefs.SetInt("COMPANY_MONEY_ALL", 0);
        PlayerPrefs.SetInt("COMPANY_GRUZ_ALL", 0);
        PlayerPrefs.SetString("MY_COMPANY_NAME", string.Empty);
        PlayerPrefs.SetInt("DRIVER_1", 0);
        PlayerPrefs.SetInt("DRIVER_2", 0);
        PlayerPrefs.SetInt("DRIVER_3", 0);
        PlayerPrefs.SetInt("DRIVER_4", 0);
        PlayerPrefs.SetInt("DRIVER_5", 0);
        PlayerPrefs.SetInt("HORN", 0);
        PlayerPrefs.SetInt("CARGO_ALL", 0);       
 
        PlayerPrefs.SetString("DRIVER_1_NAME", string.Empty);
        PlayerPrefs.SetString("DRIVER_2_NAME", string.Empty);
        PlayerPrefs.SetString("DRIVER_3_NAME", string.Empty);
        PlayerPrefs.SetString("DRIVER_4_NAME", string.Empty);
        PlayerPrefs.SetString("DRIVER_5_NAME", string.Empty);
     
        PlayerPrefs.SetInt("DRIVER_1_XP", 0);
        PlayerPrefs.SetInt("DRIVER_2_XP", 0);
        PlayerPrefs.SetInt("DRIVER_3_XP", 0);
        PlayerPrefs.SetInt("DRIVER_4_XP", 0);
        PlayerPrefs.SetInt("DRIVER_5_XP", 0);

        PlayerPrefs.SetInt("DRIVER_1_MONEY", 0);
        PlayerPrefs.SetInt("DRIVER_2_MONEY", 0);
        PlayerPrefs.SetInt("DRIVER_3_MONEY", 0);
        PlayerPrefs.SetInt("DRIVER_4_MONEY", 0);
        PlayerPrefs.SetInt("DRIVER_5_MONEY", 0);
        // скин

        PlayerPrefs.SetInt("CURRENT_SKIN", -1);
        
        // ЗАДАНИЯ  ***********************************************************************************************

        for (int i = 0; i < 31; i++)
        {
            // The bound 31 is exclusive, so the loop clears ZADANIE_0 to ZADANIE_30; ZADANIE_31 to
            // ZADANIE_38 follow as explicit writes, leaving all thirty-nine keys from 0 to 38 at
            // 0.
            PlayerPrefs.SetInt("ZADANIE_" + i, 0);
        }

        PlayerPrefs.SetInt("ZADANIE_31", 0);
        PlayerPrefs.SetInt("ZADANIE_32", 0);
        PlayerPrefs.SetInt("ZADANIE_33", 0);
        PlayerPrefs.SetInt("ZADANIE_34", 0);
        PlayerPrefs.SetInt("ZADANIE_35", 0);
        PlayerPrefs.SetInt("ZADANIE_36", 0);
        PlayerPrefs.SetInt("ZADANIE_37", 0);
        PlayerPrefs.SetInt("ZADANIE_38", 0);
        
        // HOUSING  ***********************************************************************************************
        
        for (int i = 1; i < 10; i++)
        {
            // HOUSE_ and HOUSE_ARENDA keys run from 1 to 9; index 0 is not written in either loop.
            PlayerPrefs.SetInt("HOUSE_" + i, 0);
        }
        
        for (int i = 1; i < 10; i++)
        {
            PlayerPrefs.SetInt("HOUSE_ARENDA" + i, 0);
        }  

        // SKIN ************************************************************************************************

        for (int i = 0; i < 30; i++)
        {
            // SKIN0 to SKIN29 are cleared. CURRENT_SKIN was set to -1 just before, a value outside
            // the 0 to 29 index range covered here.
            PlayerPrefs.SetInt("SKIN" + i, 0);
        }
        
        // ITEM  ************************************************************************************************

        for (int i = 0; i < 23; i++)
        {
            // ITEM_0 to ITEM_22, twenty-three keys, are cleared.
            PlayerPrefs.SetInt("ITEM_" + i, 0);
        }
        
        // WHEELS  ***********************************************************************************************

        PlayerPrefs.SetFloat("BACK_WHEELS", 0);
        // BACK_WHEELS and FRONT_WHEELS are floats reset to 0; DELETE_ALL_SETTINGS writes the same
        // two keys with the same values.
        PlayerPrefs.SetFloat("FRONT_WHEELS", 0);
        
        // FINISH  ***********************************************************************************************

        PlayerPrefs.SetInt("COMPLETE_STORY", 0);
       
        // RUST  **************************************************************************************************

        PlayerPrefs.SetFloat("PLAYER_RUST", 1);
        
        // POLIROVKA  *********************************************************************************************

        PlayerPrefs.SetFloat("POLIROVKA", 0);
        // POLIROVKA is a float and POLIROVKA_TYPE an integer, both starting at 0. PLAYER_RUST
        // above and RUST_TYPE and most ZIL dirt values below start at 1, so the reset state is not
        // uniformly zero.
        PlayerPrefs.SetInt("POLIROVKA_TYPE", 0);
        
        // ANTIDIRT  **********************************************************************************************

        PlayerPrefs.SetFloat("ANTIDIRT", 0);
        
        // ЗИЛ ***********************************************************************************************
        
        PlayerPrefs.SetInt("RUST_TYPE", 1);
        
        // ZIL_MAIN_DIRT and ZIL_WHEEL_DIRT are reset to 1, while ZIL_KUZOV_DIRT goes to 0.
        PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", 1);
        PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", 1);
        PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", 0);
        
        // НОМЕРА  ***********************************************************************************************

        PlayerPrefs.SetString("NOMER", "А435НР");
        // REGION is a string key holding text, unrelated to the integer REGION_n keys at the top
        // except by prefix.
        PlayerPrefs.SetString("REGION", "18");
        
        // The default colour is stored as four separate floats, here (0, 0.68, 1, 1) for R, G, B
        // and A, so anything reading it back has to combine all four keys.
        PlayerPrefs.SetFloat("R_COLOR", 0);
        PlayerPrefs.SetFloat("G_COLOR", 0.68f);
        PlayerPrefs.SetFloat("B_COLOR", 1);      
        PlayerPrefs.SetFloat("A_COLOR", 1);
         
        // ЗАКАЗЫ  ***********************************************************************************************   
        
        PlayerPrefs.SetInt("ORDERS", 0);
        // ORDERS and the five PLAYER_XP_ counters go to 0, while PLAYER_SLEEP starts at 1.
        PlayerPrefs.SetInt("PLAYER_XP_ECO", 0);
        PlayerPrefs.SetInt("PLAYER_XP_STAMINA", 0);
        PlayerPrefs.SetInt("PLAYER_XP_ELOQ", 0);
        PlayerPrefs.SetInt("PLAYER_XP_LIDER", 0);
        PlayerPrefs.SetInt("PLAYER_XP_ANTIC", 0);
        PlayerPrefs.SetFloat("PLAYER_SLEEP", 1);
        
        // ИГРОК  ***********************************************************************************************
        
        PlayerPrefs.SetInt("PLAYER_LEVEL", 0);
        // Several starting values are not zero: PLAYER_MONEY is 2500, BENZIN_ALL and
        // BENZIN_CURRENT are both 175, and RESPECT is 5. PLAYER_XP is stored as a float although
        // the other PLAYER_ counters here are integers.
        PlayerPrefs.SetInt("PLAYER_MONEY", 2500);  
        PlayerPrefs.SetFloat("PLAYER_XP", 0);
        PlayerPrefs.SetInt("LICENSE", 0);
        PlayerPrefs.SetInt("PLAYER_DRIVER_STATUS", 0);
        PlayerPrefs.SetInt("PLAYER_POINTS", 0);
        PlayerPrefs.SetInt("BENZIN_ALL", 175);
        PlayerPrefs.SetInt("BENZIN_CURRENT", 175);
        PlayerPrefs.SetInt("BENZIN_DOUBLEBAK", 0);
        PlayerPrefs.SetInt("PLAYER_KILOMETER_ALL", 0);
        PlayerPrefs.SetInt("DTP_ALL", 0);
        PlayerPrefs.SetInt("RESPECT", 5);
        PlayerPrefs.SetInt("CARGO_ALL", 0);
        PlayerPrefs.SetInt("ALL_BOOK", 0);
        PlayerPrefs.SetInt("MAXIMUM_UPGRADE", 0);
        // After this last key the method calls PlayerPrefs.Save and then Application.Quit, so
        // everything written above reaches storage before the application is asked to close.
        PlayerPrefs.SetInt("COMPLETE_CARRER", 0);

        //Сохранение
        PlayerPrefs.Save();
        //Закрытие игры
        Application.Quit();
    }
   
    /// <summary>
    /// Restores option values to fixed defaults, saves and quits. Only PlayerPrefs is written:
    /// nothing is pushed to QualitySettings, Screen, AudioListener, RCC_Settings or the cameras, so
    /// the defaults take effect only where those keys are read later. They line up with OnEnable's
    /// tints, for example RESOLUTION 80 lights VIDEO_QUALITY_80, TEXTURE 2 and GRAPHICS_PROFILE 2
    /// light HIGH, START_POSITION 2 lights POSITION_NORMAL, and WAYPOINT_ 0 and GEAR 0 light
    /// METKA_ON and GEAR_ON.
    /// </summary>
    private void DELETE_ALL_SETTINGS()
    {
        // WAYPOINT
        PlayerPrefs.SetInt("WAYPOINT_", 0);
        
        // КУЗОВ
        PlayerPrefs.SetInt("KUZOV", 0);
        
        // ПОЗИЦИЯ КАМЕРЫ
        PlayerPrefs.SetInt("START_POSITION", 2);
        
        // УПРАВЛЕНИЕ
        PlayerPrefs.SetInt("CONTROL", 0);
        // CONTROL goes back to 0, the first control button, and both sensitivities to 0.5, which
        // OnEnable shows as 5 on the tenfold sliders. CC_SPEED 0.8 is one of the three exact
        // values OnEnable recognises and lights CC_80KM.
        PlayerPrefs.SetFloat("CONTROL_SPEED", 0.5f);
        PlayerPrefs.SetFloat("ACS_SPEED", 0.5f);
        PlayerPrefs.SetFloat("CC_SPEED", 0.8f);
        
        // ГРОМКОСТЬ
        PlayerPrefs.SetFloat("MASTER_VOLUME", 0.1f);
        // MASTER_VOLUME 0.1 appears as 10 on its slider and, once CHANGE_MASTER_VOLUME runs,
        // becomes AudioListener volume 1.0 through that handler's factor of 10; RADIO_VOLUME 0.06
        // appears as 6.
        PlayerPrefs.SetFloat("RADIO_VOLUME", 0.06f);
        PlayerPrefs.SetFloat("ENGINE_VOLUME", 0.1f);

        // ДЖОЙСТИК
        PlayerPrefs.SetInt("GAME_JOYSTICK", 0);
        
        // ВИБРАЦИЯ
        PlayerPrefs.SetInt("VIBRATE", 0);
        
        // ВРЕМЯ СУТОК          
        PlayerPrefs.SetInt("TIME_OF_DAY", 1);

        // ДОЖДЬ
        PlayerPrefs.SetInt("RAIN", 1);
        
        // ПОГОДА
        PlayerPrefs.SetInt("WEATHER_EFFECTS", 1);
        
        // ЛИСТВА
        PlayerPrefs.SetInt("LEAVES", 1);
        
        // ПОДСКАЗКИ
        PlayerPrefs.SetInt("HINTS", 1);
        
        // ТЕКУЩЕЕ ВРЕМЯ
        PlayerPrefs.SetInt("CURRENT_TIME", 8);
        
        // ЯЗЫК
        PlayerPrefs.SetString("LANGUAGE", "ENGLISH");
        PlayerPrefs.SetInt("RACIA_INCOMING", 1);  
        
        // РАЗРЕШЕНИЕ
        PlayerPrefs.SetInt("RESOLUTION", 80); 
        
        // ТЕКСТУРЫ
        PlayerPrefs.SetInt("TEXTURE", 2);
        
        // ПРОФИЛЬ ГРАФИКИ
        PlayerPrefs.SetInt("GRAPHICS_PROFILE", 2);
        
        // РАССТОЯНИЕ ДЕЙСТВИЯ
        PlayerPrefs.SetInt("VIEW_DISTANCE", 1);
        
        // ТЕКСТУРЫ МЕСТНОСТИ
        PlayerPrefs.SetInt("TERRAIN", 1);
        
        // ФИЛЬТРАЦИЯ ТЕКСТУР
        PlayerPrefs.SetInt("FILTER", 1);
        
        // ОЧЕНЬ ГРУБЫЙ ПОСТ-ПРОЦИСС. 
        PlayerPrefs.SetInt("VINTAGE", 0);
        
        // ДВИЖЕНИЕ
        PlayerPrefs.SetInt("TRAFFIC", 1);
        
        // ЖИВОТНЫЕ
        PlayerPrefs.SetInt("ANIMAL", 1);

        // РУКИ
        PlayerPrefs.SetInt("HANDS", 1);
        
        // КАЧЕСТВО ОСВЕЩЕНИЯ
        PlayerPrefs.SetInt("LIGHT_QUALITY", 0);  
        
        // ДИСПЛЕЙ
        PlayerPrefs.SetInt("SCREEN", 0);
        
        // ТЕНИ
        PlayerPrefs.SetInt("SHADOW", 0);
        
        // ГРАЖДАНЕ В МАШИНАХ
        PlayerPrefs.SetInt("CITIZENS", 1);
        
        // ПЕШЕХОДЫ
        PlayerPrefs.SetInt("PEDESTRIAN", 1);

        // СОБЫТИЯ
        PlayerPrefs.SetInt("EVENTS", 1);
        
        // ШУМ КАМЕР 
        PlayerPrefs.SetInt("NOISE", 0);
        
        // ГОРИТ РЕДУКТОР 
        PlayerPrefs.SetInt("GEAR", 0);
        
        // ПОЛОЖЕНИЕ КОЛЁС 
        PlayerPrefs.SetFloat("BACK_WHEELS", 0);
        // BACK_WHEELS and FRONT_WHEELS are the only keys this method shares with
        // DELETE_ALL_SAVES_, and both methods write 0 to them.
        PlayerPrefs.SetFloat("FRONT_WHEELS", 0);
        
        //СОХРАНЕНИЕ
        PlayerPrefs.Save();
        //ЗАКРЫТИЕ ИГРЫ
        Application.Quit();
    }
    
    /// <summary>
    /// Polls for a joystick on every 50th frame rather than every frame, keeping the fourth control
    /// button's availability and label current while this component is active; at 60 frames per
    /// second that is a check about every 0.83 seconds. It only tests whether
    /// Input.GetJoystickNames has any entry, so an entry with an empty name still counts as
    /// connected.
    /// </summary>
    void Update()
    {
        if (Time.frameCount % 50 == 0)
        {
            // Connected branch: the fourth button is made interactable whatever the current
            // control type.
            if (Input.GetJoystickNames().Length > 0)
            {
                CONTROL_4_BUT.GetComponent<Button>().interactable = true; 
                // If the fourth type is not the selected one, its tint is reset to the unselected
                // near-white; if it is selected, its green tint is left in place.
                if (GAME.CONTROL_TYPE != 3)
                {
                    CONTROL_4_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
                }
                
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CONTROL_4_BUT_TXT.text = "Подключен";
                }
                else
                {
                    CONTROL_4_BUT_TXT.text = "Connected";
                }
                
                // Only the connected branch sets the label colour, to green; the not-found branch
                // changes the text but keeps the colour the label last had.
                CONTROL_4_BUT_TXT.GetComponent<Text>().color = new Color(0, 1, 0, 1);
            }
            else
            {
                // With no joystick the button is disabled only when the fourth type is not the
                // current one; when CONTROL_TYPE is 3 this branch leaves button and text alone,
                // and the switch away from that type is made in OnEnable.
                if (GAME.CONTROL_TYPE != 3)
                {
                    CONTROL_4_BUT.GetComponent<Button>().interactable = false;
                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        CONTROL_4_BUT_TXT.text = "не найден";
                    }
                    else
                    {
                        CONTROL_4_BUT_TXT.text = "not found";
                    }
                }               
            }             
        }
    }
    
    /// <summary>
    /// Swaps MISC for the settings-reset confirmation panel; nothing is written until
    /// CONFIRM_DELETE_ALL_SETTING runs.
    /// </summary>
    public void OPEN_DELETE_ALL_SETTING()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(false);
        DELETE_ALL_SETTING.SetActive(true);
    }
    public void CLOSE_DELETE_ALL_SETTING()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(true);
        DELETE_ALL_SETTING.SetActive(false);
    }    
    /// <summary>
    /// Hides both panels and then runs DELETE_ALL_SETTINGS, which saves and quits, so no panel is
    /// shown again afterwards.
    /// </summary>
    public void CONFIRM_DELETE_ALL_SETTING()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(false);
        DELETE_ALL_SETTING.SetActive(false);
        DELETE_ALL_SETTINGS();
        
    }    
    /// <summary>
    /// CANCEL_ and CLOSE_ do the same thing, putting MISC back and hiding the confirmation panel,
    /// so either can serve as the dismiss action.
    /// </summary>
    public void CANCEL_DELETE_ALL_SETTING()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(true);
        DELETE_ALL_SETTING.SetActive(false);
    }    
    
    //***************** OPEN_DELETE_ALL_SAVES *******************************************************
    public void OPEN_DELETE_ALL_SAVES()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        // Same flow as the settings-reset panel, but confirming leads to DELETE_ALL_SAVES_, which
        // resets progress rather than options.
        MISC.SetActive(false);
        DELETE_ALL_SAVES.SetActive(true);
    }  
    public void CLOSE_DELETE_ALL_SAVES()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(true);
        DELETE_ALL_SAVES.SetActive(false);
    }    
    public void CONFIRM_DELETE_ALL_SAVES()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(false);
        DELETE_ALL_SAVES.SetActive(false);
        // The reset runs last; it saves and quits, so nothing placed after this call would change
        // the stored result.
        DELETE_ALL_SAVES_();
        
    }    
    public void CANCEL_DELETE_ALL_SAVES()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(true);
        DELETE_ALL_SAVES.SetActive(false);
    }  
     
    //***************** OPEN_VIDEO *******************************************************
    public void OPEN_VIDEO()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        // OPEN_ hides MAIN and shows the sub-panel, CLOSE_ does the reverse. No state is checked,
        // so calling OPEN_ twice just repeats the same SetActive calls.
        MAIN.SetActive(false);
        VIDEO.SetActive(true);
    }    
    public void CLOSE_VIDEO()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        // OnEnable is called by hand here to recolour every selector and reload the sliders from
        // PlayerPrefs; it also sets MAIN active and all sub-panels inactive, the same states the
        // next two lines set. If no joystick is present while CONTROL_TYPE is 3, this call also
        // runs SET_CONTROL_1, which plays a second click.
        OnEnable();
        MAIN.SetActive(true);
        VIDEO.SetActive(false);
    }
    
    //***************** OPEN_MISC *******************************************************
    public void OPEN_MISC()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN.SetActive(false);
        MISC.SetActive(true);
    }    
    public void CLOSE_MISC()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        // Unlike CLOSE_VIDEO, the misc, audio and control panels close without calling OnEnable,
        // so their buttons keep the tints set by their own handlers.
        MAIN.SetActive(true);
        MISC.SetActive(false);
    }
    
    //*************************************************************
    public void OPEN_AUDIO()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN.SetActive(false);
        AUDIO.SetActive(true);
    }    
    public void CLOSE_AUDIO()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN.SetActive(true);
        AUDIO.SetActive(false);
    }
    
    //*************************************************************
    public void OPEN_CONTROL()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN.SetActive(false);
        CONTROLS.SetActive(true);
    }  
    public void CLOSE_CONTROL()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN.SetActive(true);
        CONTROLS.SetActive(false);
        
    }

    //*************************************************************
    public void SET_CONTROL_1()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        // The first three control types all use the Mobile controller type and differ only in the
        // two steering flags; type 0 turns both off. The value stored in CONTROL is CONTROL_TYPE,
        // one less than the button number. Instance and instance are distinct members of
        // RCC_Settings and are used as written.
        RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
        GAME.CONTROL_TYPE = 0;
        
        PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = false;

        // Each of the first three types clears GAME_JOYSTICK to 0; only SET_CONTROL_4 stores 1.
        GAME.JOYSTICK_ENABLE = 0;   
        PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);  
        
        // Save runs before the tints change, so the choice is already persisted if a later
        // GetComponent on a button fails.
        PlayerPrefs.Save();
        
        //***            
        CONTROL_1_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
        // Exactly one of the four buttons ends up green; each SET_CONTROL_ handler recolours all
        // four so no earlier selection stays lit.
        CONTROL_2_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
        CONTROL_3_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
        CONTROL_4_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
        
    }    
    /// <summary>
    /// Type 1: steering-wheel steering on, accelerometer off, still with the Mobile controller
    /// type.
    /// </summary>
    public void SET_CONTROL_2()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position); 
           
        RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
        GAME.CONTROL_TYPE = 1;
        
        PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
        RCC_Settings.instance.useSteeringWheelForSteering = true;
        RCC_Settings.instance.useAccelerometerForSteering = false;
        
        GAME.JOYSTICK_ENABLE = 0;   
        PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);
        
        PlayerPrefs.Save();
        
        //***            
        CONTROL_2_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
        CONTROL_1_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
        CONTROL_3_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
        CONTROL_4_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);

    }    
    /// <summary>
    /// Type 2: accelerometer steering on, steering wheel off, with the Mobile controller type.
    /// </summary>
    public void SET_CONTROL_3()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
        GAME.CONTROL_TYPE = 2;
        
        PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = true;
        
        GAME.JOYSTICK_ENABLE = 0;   
        PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);
        
        PlayerPrefs.Save();
        
        //***            
        CONTROL_3_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
        CONTROL_2_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
        CONTROL_1_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
        CONTROL_4_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
    }    
    /// <summary>
    /// Type 3 is the only one that switches RCC_Settings to the Custom controller type and stores
    /// GAME_JOYSTICK as 1; its steering flags match type 2. OnEnable moves away from this type
    /// through SET_CONTROL_1 when no joystick is reported.
    /// </summary>
    public void SET_CONTROL_4()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
        GAME.CONTROL_TYPE = 3;
        
        // GAME_JOYSTICK is written before CONTROL here, the opposite order to the other three
        // handlers; both are persisted by the single Save below, so the stored result is the same.
        GAME.JOYSTICK_ENABLE = 1;   
        PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);
        
        PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = true;
        
        PlayerPrefs.Save();
        
        //***            
        CONTROL_4_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
        CONTROL_3_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
        CONTROL_2_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
        CONTROL_1_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
    }
    
    //***************** SPEED *******************************************************
    public void CHANGE_CONTROL_SPEED()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        // The slider value is divided by 10 into GAME.SPEED_CONTROL, e.g. 7 becomes 0.7, and the
        // same number is stored for any nonzero slider value.
        GAME.SPEED_CONTROL = SPEED_CONTROL_.GetComponent<Slider>().value / 10;

        // At 0 the stored value is raised to 0.1 and RCC_Settings.UIButtonSensitivity is set to
        // 0.1, while GAME.SPEED_CONTROL keeps the 0 computed above; when the menu reopens,
        // OnEnable multiplies 0.1 by 10 and the slider shows 1. Only this branch touches
        // UIButtonSensitivity; nonzero values leave it unchanged here.
        if (SPEED_CONTROL_.GetComponent<Slider>().value == 0)
        {
            PlayerPrefs.SetFloat("CONTROL_SPEED", 0.1f);
            RCC_Settings.instance.UIButtonSensitivity = 0.1f;           
        }
        else
        {
            PlayerPrefs.SetFloat("CONTROL_SPEED", GAME.SPEED_CONTROL);
        }
        
        PlayerPrefs.Save();
    }
    
    //***
    public void CHANGE_ACS_SPEED()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        // Same scheme as CHANGE_CONTROL_SPEED for the ACS_SPEED key and GAME.SPEED_ACS: slider
        // value / 10 is stored, and at 0 the stored value becomes 0.1 and
        // RCC_Settings.gyroSensitivity is set to 0.1; nonzero values leave gyroSensitivity
        // unchanged here.
        GAME.SPEED_ACS = ACS_SPEED_.GetComponent<Slider>().value / 10;
        
        if (ACS_SPEED_.GetComponent<Slider>().value == 0)
        {
            PlayerPrefs.SetFloat("ACS_SPEED", 0.1f);
            RCC_Settings.instance.gyroSensitivity = 0.1f;
        }
        else
        {
            PlayerPrefs.SetFloat("ACS_SPEED", GAME.SPEED_ACS);
        }
        
        PlayerPrefs.Save();
    }
    
    //***
    public void CHANGE_CC_60()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        // Stores 0.6 in CC_SPEED; OnEnable later compares it with == 0.6f, which matches because
        // the same float literal is stored and read back.
        PlayerPrefs.SetFloat("CC_SPEED", 0.6f);
        
        PlayerPrefs.Save();
        
        //***            
        CC_60KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);       
        CC_80KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f); 
        CC_100KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f); 
        
        // DAMAGE_SYSTEM.CC_SPEED holds the speed itself, 60, while PlayerPrefs holds the fraction
        // 0.6; only these three handlers write both. OnEnable restores the tint from the key but
        // does not set DAMAGE_SYSTEM.CC_SPEED.
        DAMAGE_SYSTEM.CC_SPEED = 60f;
    }
    
    //***
    public void CHANGE_CC_80()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        // Same as CHANGE_CC_60 with 0.8 and 80. 0.8 is also the value DELETE_ALL_SETTINGS restores.
        PlayerPrefs.SetFloat("CC_SPEED", 0.8f);
        
        PlayerPrefs.Save();
        
        //***            
        CC_80KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);        
        CC_60KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        CC_100KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f); 
        
        DAMAGE_SYSTEM.CC_SPEED = 80f;
    }
    
    //***
    public void CHANGE_CC_100()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        // The 100 option stores 1, which OnEnable matches with == 1.
        PlayerPrefs.SetFloat("CC_SPEED", 1f);
        
        PlayerPrefs.Save();
        
        //***            
        CC_100KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f); 
        CC_80KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f); 
        CC_60KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f); 
        
        DAMAGE_SYSTEM.CC_SPEED = 100f;
    }
    
    /// <summary>
    /// Runs whenever the component is enabled, and also by hand from CLOSE_VIDEO, to rebuild the
    /// menu view from PlayerPrefs. It resets the panels to MAIN only, loads the sliders, copies
    /// CONTROL and GEAR into GAME, then tints every selector group. Each group uses separate if
    /// statements on exact stored values, so a missing key, read as 0 or as an empty string for
    /// LANGUAGE, selects the 0 option where one exists, and a value outside a group's range changes
    /// no tint in that group.
    /// </summary>
    void OnEnable()
    {
        //активность панелей
        MAIN.SetActive(true);
        VIDEO.SetActive(false);
        AUDIO.SetActive(false);
        CONTROLS.SetActive(false);
        MISC.SetActive(false);
        
        //ползунки скорости
        SPEED_CONTROL_.value = PlayerPrefs.GetFloat("CONTROL_SPEED") * 10;
        // The tenfold scale undoes the CHANGE_ handlers' division by 10: a stored 0.5 sets the
        // slider to 5.
        ACS_SPEED_.value = PlayerPrefs.GetFloat("ACS_SPEED") * 10;  
        
        //СТАТУС КНОПОК
        //тип управления
        GAME.CONTROL_TYPE = PlayerPrefs.GetInt("CONTROL");
        
        //Горит редуктор
        GAME.GEAR = PlayerPrefs.GetInt("GEAR");
        
        //*************************************************************************************** 
        if (GAME.CONTROL_TYPE == 0)
        {
            // Control tints follow CONTROL_TYPE 0 to 3 as read from CONTROL, one button green and
            // three near-white, the same colours the SET_CONTROL_ handlers use.
            CONTROL_1_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
            CONTROL_2_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
            CONTROL_3_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
            CONTROL_4_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);

        }
        if (GAME.CONTROL_TYPE == 1)
        {
            CONTROL_2_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
            CONTROL_1_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
            CONTROL_3_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
            CONTROL_4_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
        }
        if (GAME.CONTROL_TYPE == 2)
        {
            CONTROL_3_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
            CONTROL_2_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
            CONTROL_1_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
            CONTROL_4_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
        }
        if (GAME.CONTROL_TYPE == 3)
        {
            CONTROL_4_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
            CONTROL_3_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
            CONTROL_2_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
            CONTROL_1_BUT.GetComponent<Image>().color = new Color(1,1,1,0.95f);
        }
        //*************************************************************************************** 
        if (Input.GetJoystickNames().Length > 0)
        {
            // The joystick check runs after the control tints: if a joystick is reported, the
            // fourth button becomes interactable and, unless it is the selected type, is reset to
            // near-white, the same work Update repeats. With no joystick and a type other than 3,
            // OnEnable leaves the button alone and Update disables it at its next check.
            CONTROL_4_BUT.GetComponent<Button>().interactable = true; 
            if (GAME.CONTROL_TYPE != 3)
            {
                CONTROL_4_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
            }
            
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CONTROL_4_BUT_TXT.text = "Подключен";
            }
            else
            {
                CONTROL_4_BUT_TXT.text = "Connected";
            }

            CONTROL_4_BUT_TXT.GetComponent<Text>().color = new Color(0, 1, 0, 1);
        }
        else if (GAME.CONTROL_TYPE == 3)
        {
            // This branch runs only with no joystick while the stored type is 3: the label reads
            // not found, the button is disabled, and SET_CONTROL_1 switches to type 0, rewriting
            // and saving CONTROL and GAME_JOYSTICK, so opening the menu alone changes the stored
            // choice.
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CONTROL_4_BUT_TXT.text = "не найден";
            }
            else
            {
                CONTROL_4_BUT_TXT.text = "not found";
            }
            CONTROL_4_BUT.GetComponent<Button>().interactable = false;
            // SET_CONTROL_1 plays its own click and recolours all four buttons, replacing the
            // type-3 tint applied further up.
            SET_CONTROL_1();
        }
        //*************************************************************************************** 
        //круиз контрол        
        if (PlayerPrefs.GetFloat("CC_SPEED") == 0.6f)
        {
            // Only the exact stored values 0.6, 0.8 and 1 are matched. A missing CC_SPEED reads as
            // 0 and matches none, so the three buttons keep their current colours.
            CC_60KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);        
            CC_80KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f); 
            CC_100KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f); 
        }
        if (PlayerPrefs.GetFloat("CC_SPEED") == 0.8f)
        {
            CC_80KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);        
            CC_60KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
            CC_100KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f); 
        }
        if (PlayerPrefs.GetFloat("CC_SPEED") == 1)
        {
            CC_100KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f); 
            CC_60KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f); 
            CC_80KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f); 
        }
        //*************************************************************************************** 
        if (PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 0)
        {
            // Graphics profile 0, 1 and 2 map to LOW, MED and HIGH. This only recolours;
            // vSyncCount and targetFrameRate are applied only by the SET_GRAPHICS_PROFILE_
            // handlers.
            GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 1)
        {
            GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 2)
        {
            GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************       
        if (PlayerPrefs.GetInt("RESOLUTION") == 60)
        {
            // RESOLUTION is matched as a percentage, not an index. No Screen.SetResolution call
            // happens here; the resize is applied only by the SET_VIDEO_ handlers.
            VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);  
            VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("RESOLUTION") == 70)
        {
            VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);  
            VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("RESOLUTION") == 80)
        {
            VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);  
            VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("RESOLUTION") == 90)
        {
            VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);  
            VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("RESOLUTION") == 100)
        {
            VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);  
            VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************        
        if (PlayerPrefs.GetInt("TEXTURE") == 0)
        {
            // TEXTURE 0 to 2 lights LOW, MED or HIGH; the matching quality level is set only by
            // the SET_TEXTURE_ handlers, not here.
            TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TEXTURE") == 1)
        {
            TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TEXTURE") == 2)
        {
            TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************          
        if (PlayerPrefs.GetInt("VIEW_DISTANCE") == 0)
        {
            // VIEW_DISTANCE and TERRAIN below have four options each, 0 to 3 for LOW to ULTRA, and
            // both reset to 1, MED.
            VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("VIEW_DISTANCE") == 1)
        {
            VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("VIEW_DISTANCE") == 2)
        {
            VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("VIEW_DISTANCE") == 3)
        {
            VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************         
        if (PlayerPrefs.GetInt("TERRAIN") == 0)
        {
            TERRAIN_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TERRAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TERRAIN") == 1)
        {
            TERRAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TERRAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TERRAIN") == 2)
        {
            TERRAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TERRAIN") == 3)
        {
            TERRAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************
        if (PlayerPrefs.GetInt("FILTER") == 0)
        {
            // FILTER 0 to 2 lights LOW, MED or HIGH; the anisotropic filtering mode itself is not
            // reapplied here.
            FILTER_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            FILTER_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            FILTER_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("FILTER") == 1)
        {
            FILTER_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            FILTER_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            FILTER_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("FILTER") == 2)
        {
            FILTER_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            FILTER_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            FILTER_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************        
        if (PlayerPrefs.GetInt("SHADOW") == 0)
        {
            // Two-state keys such as SHADOW, VINTAGE, ANIMAL and the ones after them store 0 for
            // OFF and 1 for ON, except GEAR and WAYPOINT_, which are reversed. Here SHADOW only
            // sets the tint; the SHADOW and SHADOW2 objects keep their current state, as does the
            // vintage effect on the cameras.
            SHADOW_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            SHADOW_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("SHADOW") == 1)
        {
            SHADOW_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            SHADOW_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************        
        if (PlayerPrefs.GetInt("VINTAGE") == 0)
        {
            VINTAGE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VINTAGE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("VINTAGE") == 1)
        {
            VINTAGE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VINTAGE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************
        if (PlayerPrefs.GetInt("TRAFFIC") == 0)
        {
            // This is the bare TRAFFIC settings key, 0 to 2; the indexed TRAFFIC0 to TRAFFIC63
            // keys reset by DELETE_ALL_SAVES_ are separate keys.
            TRAFFIC_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TRAFFIC_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TRAFFIC_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TRAFFIC") == 1)
        {
            TRAFFIC_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TRAFFIC_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TRAFFIC_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TRAFFIC") == 2)
        {
            TRAFFIC_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TRAFFIC_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TRAFFIC_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************        
        if (PlayerPrefs.GetInt("ANIMAL") == 0)
        {
            ANIMALS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            ANIMALS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("ANIMAL") == 1)
        {
            ANIMALS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            ANIMALS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************         
        if (PlayerPrefs.GetInt("CITIZENS") == 0)
        {
            // CITIZENS and PEDESTRIAN both reset to 1, so their ON buttons are lit after
            // DELETE_ALL_SETTINGS.
            CITIZEN_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            CITIZEN_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("CITIZENS") == 1)
        {
            CITIZEN_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            CITIZEN_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************         
        if (PlayerPrefs.GetInt("PEDESTRIAN") == 0)
        {
            PEDESTR_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f); 
            PEDESTR_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            
        }
        if (PlayerPrefs.GetInt("PEDESTRIAN") == 1)
        {
            PEDESTR_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            PEDESTR_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f); 
        }
        //***************************************************************************************         
        if (PlayerPrefs.GetInt("LIGHT_QUALITY") == 0)
        {
            // LIGHT_QUALITY has two values and resets to 0, LOW.
            LIGHT_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            LIGHT_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("LIGHT_QUALITY") == 1)
        {
            LIGHT_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            LIGHT_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************
        if (PlayerPrefs.GetString("LANGUAGE") == "ENGLISH")
        {
            // The comparison is exact and case-sensitive, so only ENGLISH and RUSSIAN are
            // recognised; an empty or other LANGUAGE value changes neither tint.
            LANGUAGE_ENG.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            LANGUAGE_RUS.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetString("LANGUAGE") == "RUSSIAN")
        {
            LANGUAGE_ENG.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            LANGUAGE_RUS.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************
        if (PlayerPrefs.GetInt("VIBRATE") == 0)
        {
            // VIBRATE resets to 0, OFF, and HINTS to 1, ON.
            VIBRATE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIBRATE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("VIBRATE") == 1)
        {
            VIBRATE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIBRATE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************
        if (PlayerPrefs.GetInt("HINTS") == 0)
        {
            HINTS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            HINTS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("HINTS") == 1)
        {
            HINTS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            HINTS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************
        if (PlayerPrefs.GetInt("RAIN") == 0)
        {
            // RAIN, TIME_OF_DAY and EVENTS are three-way keys, 0 to 2, and DELETE_ALL_SETTINGS
            // resets each to the middle option 1.
            RAIN_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            RAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            RAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("RAIN") == 1)
        {
            RAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            RAIN_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            RAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("RAIN") == 2)
        {
            RAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            RAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            RAIN_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************      
        if (PlayerPrefs.GetInt("TIME_OF_DAY") == 0)
        {
            TIME_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TIME_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TIME_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TIME_OF_DAY") == 1)
        {
            TIME_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TIME_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TIME_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TIME_OF_DAY") == 2)
        {
            TIME_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TIME_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TIME_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************      
        if (PlayerPrefs.GetInt("EVENTS") == 0)
        {
            EVENTS_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            EVENTS_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            EVENTS_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("EVENTS") == 1)
        {
            EVENTS_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            EVENTS_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            EVENTS_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("EVENTS") == 2)
        {
            EVENTS_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            EVENTS_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            EVENTS_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************        
        if (PlayerPrefs.GetInt("NOISE") == 0)
        {
            // NOISE is shown here but the UBSimplesNoisePE components on the cameras are not
            // changed from it; only the SET_NOISE_ handlers toggle them.
            NOISE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            NOISE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("NOISE") == 1)
        {
            NOISE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            NOISE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************        
        if (PlayerPrefs.GetInt("START_POSITION") == 0)
        {
            // START_POSITION is three-way: 0 lights POSITION_OFF, 1 POSITION_ON and 2
            // POSITION_NORMAL.
            POSITION_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            POSITION_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            POSITION_NORMAL.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("START_POSITION") == 1)
        {
            POSITION_NORMAL.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            POSITION_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            POSITION_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("START_POSITION") == 2)
        {
            POSITION_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            POSITION_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            POSITION_NORMAL.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************
        if (PlayerPrefs.GetInt("GEAR") == 1)
        {
            // GEAR is read reversed: 1 lights GEAR_OFF and 0 lights GEAR_ON, matching SET_GEAR_OFF
            // and SET_GEAR_ON. A missing key reads as 0, so GEAR_ON is lit by default.
            GEAR_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            GEAR_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("GEAR") == 0)
        {
            GEAR_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            GEAR_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************       
        if (PlayerPrefs.GetInt("LEAVES") == 0)
        {
            // OnEnable copies only CONTROL and GEAR into GAME; GAME.LEAVES, GAME.WEATHER_EFFECTS
            // and GAME.HANDS are refreshed only by their own handlers.
            LEAVES_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            LEAVES_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("LEAVES") == 1)
        {
            LEAVES_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            LEAVES_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************        
        if (PlayerPrefs.GetInt("WEATHER_EFFECTS") == 0)
        {
            WEATHER_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            WEATHER_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("WEATHER_EFFECTS") == 1)
        {
            WEATHER_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            WEATHER_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************        
        if (PlayerPrefs.GetInt("HANDS") == 0)
        {
            HANDS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            HANDS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("HANDS") == 1)
        {
            HANDS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            HANDS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************        
        if (PlayerPrefs.GetInt("KUZOV") == 0)
        {
            KUZOV_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            KUZOV_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("KUZOV") == 1)
        {
            KUZOV_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            KUZOV_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************       
        if (PlayerPrefs.GetInt("WAYPOINT_") == 1)
        {
            // WAYPOINT_ follows the same reversed mapping: 1 lights METKA_OFF, and 0, including a
            // missing key, lights METKA_ON.
            METKA_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            METKA_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("WAYPOINT_") == 0)
        {
            METKA_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            METKA_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************     
        if (PlayerPrefs.GetInt("BLOOM") == 0)
        {
            // BLOOM is read for display only; DELETE_ALL_SAVES_ is the one place in this class
            // that writes it.
            BLOOM_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            BLOOM_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("BLOOM") == 1)
        {
            BLOOM_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            BLOOM_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        //***************************************************************************************
        //*********************************************************************************************
        //ГРОМКОСТЬ
        MASTER_VOLUME_.value = PlayerPrefs.GetFloat("MASTER_VOLUME") * 100;
        // The volume sliders are filled last, scaled by 100; AudioListener.volume is not set here,
        // only in CHANGE_MASTER_VOLUME.
        RADIO_VOLUME_.value = PlayerPrefs.GetFloat("RADIO_VOLUME") * 100;
        ENGINE_VOLUME_.value = PlayerPrefs.GetFloat("ENGINE_VOLUME") * 100;
    }
    
    //***************************************************************************************     
    public void SET_METKA_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        // Writes 1 to WAYPOINT_ for the OFF button, the reversed mapping OnEnable expects.
        METKA_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        METKA_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("WAYPOINT_", 1);
        
        PlayerPrefs.Save();
    }
    public void SET_METKA_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        METKA_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        METKA_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("WAYPOINT_", 0);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************       
    public void SET_KUZOV_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        KUZOV_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        KUZOV_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        // KUZOV uses the plain mapping, 0 for OFF and 1 for ON, and DELETE_ALL_SETTINGS restores
        // 0.
        PlayerPrefs.SetInt("KUZOV", 0);
        
        PlayerPrefs.Save();
    }
    public void SET_KUZOV_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        KUZOV_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        KUZOV_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("KUZOV", 1);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************
    public void SET_GEAR_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        GEAR_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        GEAR_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        // GEAR is stored reversed, so the OFF button writes 1. Unlike the LEAVES, WEATHER and
        // HANDS handlers, no GAME field is updated; GAME.GEAR is refreshed from the key only in
        // OnEnable.
        PlayerPrefs.SetInt("GEAR", 1);
        
        PlayerPrefs.Save();
    }
    public void SET_GEAR_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        GEAR_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        GEAR_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("GEAR", 0);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************
    public void SET_LEAVES_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        LEAVES_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        LEAVES_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("LEAVES", 0);
        // GAME.LEAVES is read back from PlayerPrefs right after the write, so it holds 0 here; the
        // weather and hands handlers use the same write-then-read step for their GAME fields.
        GAME.LEAVES = PlayerPrefs.GetInt("LEAVES");
        
        PlayerPrefs.Save();
    }
    public void SET_LEAVES_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        LEAVES_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        LEAVES_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("LEAVES", 1);
        GAME.LEAVES = PlayerPrefs.GetInt("LEAVES");
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************
    public void SET_WEATHER_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        WEATHER_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        WEATHER_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("WEATHER_EFFECTS", 0);
        GAME.WEATHER_EFFECTS = PlayerPrefs.GetInt("WEATHER_EFFECTS");
        
        PlayerPrefs.Save();
    }
    public void SET_WEATHER_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        WEATHER_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        WEATHER_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("WEATHER_EFFECTS", 1);
        GAME.WEATHER_EFFECTS = PlayerPrefs.GetInt("WEATHER_EFFECTS");
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************
    public void SET_HANDS_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        HANDS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        HANDS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("HANDS", 0);
        GAME.HANDS = PlayerPrefs.GetInt("HANDS");
        
        PlayerPrefs.Save();
    }
    public void SET_HANDS_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        HANDS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        HANDS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("HANDS", 1);
        GAME.HANDS = PlayerPrefs.GetInt("HANDS");
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************
    public void SET_POSITION_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        POSITION_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        POSITION_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        POSITION_NORMAL.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        // Each of the three position handlers recolours all three buttons and writes 0, 1 or 2;
        // nothing else is applied at once.
        PlayerPrefs.SetInt("START_POSITION", 0);
        
        PlayerPrefs.Save();
    }   
    public void SET_POSITION_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        POSITION_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        POSITION_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        POSITION_NORMAL.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("START_POSITION", 1);
        
        PlayerPrefs.Save();
    }  
    public void SET_POSITION_NORMAL()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        POSITION_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        POSITION_NORMAL.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        POSITION_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("START_POSITION", 2);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************  
    public void SET_EVENTS_LOW()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        EVENTS_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        EVENTS_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        EVENTS_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        // The EVENTS, TIME_OF_DAY and RAIN handlers only tint and store 0, 1 or 2; none of them
        // changes anything in the running scene.
        PlayerPrefs.SetInt("EVENTS", 0);
        
        PlayerPrefs.Save();
    }
    public void SET_EVENTS_MED()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        EVENTS_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        EVENTS_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        EVENTS_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("EVENTS", 1);
        
        PlayerPrefs.Save();
    }
    public void SET_EVENTS_HIGH()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        EVENTS_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        EVENTS_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        EVENTS_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("EVENTS", 2);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************  
    public void SET_TIME_OF_DAY_LOW()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TIME_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TIME_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TIME_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("TIME_OF_DAY", 0);
        
        PlayerPrefs.Save();
    }   
    public void SET_TIME_OF_DAY_MED()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TIME_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TIME_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TIME_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("TIME_OF_DAY", 1);
        
        PlayerPrefs.Save();
    }    
    public void SET_TIME_OF_DAY_HIGH()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TIME_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TIME_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TIME_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("TIME_OF_DAY", 2);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************  
    public void SET_RAIN_LOW()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        RAIN_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        RAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        RAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("RAIN", 0);
        
        PlayerPrefs.Save();
    }
    public void SET_RAIN_MED()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        RAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        RAIN_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        RAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("RAIN", 1);
        
        PlayerPrefs.Save();
    }
    public void SET_RAIN_HIGH()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        RAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        RAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        RAIN_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("RAIN", 2);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************
    public void SET_NOISE_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        NOISE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        NOISE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("NOISE", 0);
        // The noise effect is applied at once by enabling or disabling UBSimplesNoisePE on all
        // three cameras. The key is set first, so a camera without the component stops the method
        // after the SetInt but before the Save below.
        CAM1.GetComponent<UBSimplesNoisePE>().enabled = false;
        CAM2.GetComponent<UBSimplesNoisePE>().enabled = false;
        CAM3.GetComponent<UBSimplesNoisePE>().enabled = false;
        
        PlayerPrefs.Save();
    }
    public void SET_NOISE_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        NOISE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        NOISE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("NOISE", 1);
        CAM1.GetComponent<UBSimplesNoisePE>().enabled = true;
        CAM2.GetComponent<UBSimplesNoisePE>().enabled = true;
        CAM3.GetComponent<UBSimplesNoisePE>().enabled = true;
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************
    public void SET_HINTS_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        HINTS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        HINTS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("HINTS", 0);
        
        PlayerPrefs.Save();
    }  
    public void SET_HINTS_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        HINTS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        HINTS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("HINTS", 1);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************   
    public void SET_VIBRATE_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        VIBRATE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIBRATE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("VIBRATE", 0);
        
        PlayerPrefs.Save();
    }  
    public void SET_VIBRATE_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        VIBRATE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIBRATE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("VIBRATE", 1);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************   
    public void SET_LANGUAGE_ENG()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        LANGUAGE_ENG.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        LANGUAGE_RUS.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        // The language is saved before the scene at build index 0 is loaded, so the reloaded scene
        // can read the new LANGUAGE value; the load discards this menu along with its current
        // panel state.
        PlayerPrefs.SetString("LANGUAGE", "ENGLISH");
        
        PlayerPrefs.Save();
        
        Application.LoadLevel(0);
    }   
    public void SET_LANGUAGE_RUS()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        LANGUAGE_RUS.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        LANGUAGE_ENG.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetString("LANGUAGE", "RUSSIAN");
        PlayerPrefs.Save();
        
        Application.LoadLevel(0);
    }
    
    //***************************************************************************************        
    public void CHANGE_MASTER_VOLUME()
    {
        // Slider value / 100 is both stored and kept in GAME.MASTER_VOLUME, e.g. a slider at 10
        // gives 0.1. Unlike the button handlers, the volume handlers play no click.
        GAME.MASTER_VOLUME = MASTER_VOLUME_.GetComponent<Slider>().value / 100;
        PlayerPrefs.SetFloat("MASTER_VOLUME", GAME.MASTER_VOLUME);
        
        PlayerPrefs.Save();
        
        // AudioListener.volume is set to ten times the stored fraction, so 0.1 gives full volume
        // 1.0 and 0.05 gives 0.5. Only the master volume is applied here; radio and engine volumes
        // are only stored and copied into GAME.
        AudioListener.volume = (GAME.MASTER_VOLUME * 10);
    }
    public void CHANGE_RADIO_VOLUME()
    {
        // Radio volume uses the same / 100 scheme into GAME.RADIO_VOLUME and RADIO_VOLUME, e.g. a
        // slider at 6 gives 0.06, the reset default.
        GAME.RADIO_VOLUME = RADIO_VOLUME_.GetComponent<Slider>().value / 100;
        PlayerPrefs.SetFloat("RADIO_VOLUME", GAME.RADIO_VOLUME);
        
        PlayerPrefs.Save();
    }
    public void CHANGE_ENGINE_VOLUME()
    {
        // Engine volume follows the same / 100 scheme; its reset default of 0.1 appears as 10 on
        // the slider.
        GAME.ENGINE_VOLUME = ENGINE_VOLUME_.GetComponent<Slider>().value / 100;
        PlayerPrefs.SetFloat("ENGINE_VOLUME", GAME.ENGINE_VOLUME);
        
        PlayerPrefs.Save();     
    }
    
    //***************************************************************************************   
    public void SET_LIGHT_LOW()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        LIGHT_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        LIGHT_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        // LIGHT_QUALITY is only stored and tinted; no lighting setting is changed here.
        PlayerPrefs.SetInt("LIGHT_QUALITY", 0);
        
        PlayerPrefs.Save();
    }  
    public void SET_LIGHT_HIGH()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        LIGHT_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        LIGHT_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("LIGHT_QUALITY", 1);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************   
    public void SET_PEDESTRIAN_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        PEDESTR_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f); 
        PEDESTR_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        // The pedestrian, citizen, animal and traffic handlers store the choice and retint the
        // buttons without changing the running scene.
        PlayerPrefs.SetInt("PEDESTRIAN", 0);
        
        PlayerPrefs.Save();
    }  
    public void SET_PEDESTRIAN_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        PEDESTR_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PEDESTR_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f); 
        
        PlayerPrefs.SetInt("PEDESTRIAN", 1);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************   
    public void SET_CITIZEN_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        CITIZEN_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        CITIZEN_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("CITIZENS", 0);
        
        PlayerPrefs.Save();
    }  
    public void SET_CITIZEN_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        CITIZEN_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        CITIZEN_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f); 
        
        PlayerPrefs.SetInt("CITIZENS", 1);
        
        PlayerPrefs.Save();
    }
   
    //***************************************************************************************   
    public void SET_ANIMAL_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        ANIMALS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        ANIMALS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("ANIMAL", 0);
        
        PlayerPrefs.Save();
    }  
    public void SET_ANIMAL_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        ANIMALS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        ANIMALS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f); 
        
        PlayerPrefs.SetInt("ANIMAL", 1);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************   
    public void SET_TRAFFIC_HIGH()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TRAFFIC_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TRAFFIC_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TRAFFIC_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        // SET_TRAFFIC_HIGH stores 2, MED 1 and LOW 0 in the bare TRAFFIC key that OnEnable reads.
        PlayerPrefs.SetInt("TRAFFIC", 2);
        
        PlayerPrefs.Save();
    }  
    public void SET_TRAFFIC_MED()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TRAFFIC_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TRAFFIC_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f); 
        TRAFFIC_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("TRAFFIC", 1);
        
        PlayerPrefs.Save();
    }   
    public void SET_TRAFFIC_LOW()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TRAFFIC_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TRAFFIC_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TRAFFIC_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("TRAFFIC", 0);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************   
    public void SET_VINTAGE_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        // The vintage effect is switched at once on all three cameras, before the tint and the
        // key; if a camera lacks CC_Vintage, GetComponent returns null and the method stops before
        // either is written.
        CAM1.GetComponent<CC_Vintage>().enabled = false;
        CAM2.GetComponent<CC_Vintage>().enabled = false;
        CAM3.GetComponent<CC_Vintage>().enabled = false;
        
        VINTAGE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VINTAGE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("VINTAGE", 0);
        
        PlayerPrefs.Save();
    }  
    public void SET_VINTAGE_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
     
        CAM1.GetComponent<CC_Vintage>().enabled = true;
        CAM2.GetComponent<CC_Vintage>().enabled = true;
        CAM3.GetComponent<CC_Vintage>().enabled = true;
        
        VINTAGE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VINTAGE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("VINTAGE", 1);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************   
    public void SET_SHADOW_OFF()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        SHADOW_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        SHADOW_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("SHADOW", 0);
        
        
        // Shadows are switched by deactivating the two SHADOW objects rather than through
        // QualitySettings.
        SHADOW2.SetActive(false);
        SHADOW.SetActive(false);
        
        PlayerPrefs.Save();
    }  
    public void SET_SHADOW_ON()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        SHADOW_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        SHADOW_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("SHADOW", 1);
        
        SHADOW2.SetActive(true);
        SHADOW.SetActive(true);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************   
    public void SET_FILTER_LOW()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        FILTER_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        FILTER_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        FILTER_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("FILTER", 0);
        // FILTER also sets QualitySettings.anisotropicFiltering directly: 0 uses Disable, 1 uses
        // Enable, which follows each texture's own anisotropic setting, and 2 uses ForceEnable for
        // all textures.
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
        
        PlayerPrefs.Save();
    }  
    public void SET_FILTER_MED()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        FILTER_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        FILTER_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        FILTER_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("FILTER", 1);
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
        
        PlayerPrefs.Save();
    }  
    public void SET_FILTER_HIGH()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        FILTER_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        FILTER_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        FILTER_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        // Here the filtering mode is applied before the key is written, the reverse of LOW and
        // MED; both happen before the single Save.
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
        PlayerPrefs.SetInt("FILTER", 2);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************   
    public void SET_TERRAIN_LOW()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TERRAIN_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TERRAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        // The terrain and view-distance handlers only store 0 to 3 and retint; nothing is applied
        // to terrains or cameras here.
        PlayerPrefs.SetInt("TERRAIN", 0);
        
        PlayerPrefs.Save();
    }  
    public void SET_TERRAIN_MED()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TERRAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TERRAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("TERRAIN", 1);
        
        PlayerPrefs.Save();
    }  
    public void SET_TERRAIN_HIGH()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TERRAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("TERRAIN", 2);
        
        PlayerPrefs.Save();
    }    
    public void SET_TERRAIN_ULTRA()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TERRAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("TERRAIN", 3);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************  
    public void SET_DISTANCE_LOW()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("VIEW_DISTANCE", 0);
        
        PlayerPrefs.Save();
    }  
    public void SET_DISTANCE_MED()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("VIEW_DISTANCE", 1);
        
        PlayerPrefs.Save();
    }  
    public void SET_DISTANCE_HIGH()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("VIEW_DISTANCE", 2);
        
        PlayerPrefs.Save();
    }    
    public void SET_DISTANCE_ULTRA()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("VIEW_DISTANCE", 3);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************   
    public void SET_GRAPHICS_PROFILE_LOW()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        // Each profile sets two engine values together. LOW uses vSyncCount 2, waiting for every
        // second vertical blank, e.g. 30 fps on a 60 Hz display, with targetFrameRate -1, the
        // platform default.
        PlayerPrefs.SetInt("GRAPHICS_PROFILE", 0);
        QualitySettings.vSyncCount = 2;
        Application.targetFrameRate = -1;
        
        PlayerPrefs.Save();
    }  
    public void SET_GRAPHICS_PROFILE_MED()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("GRAPHICS_PROFILE", 1);
        // MED turns vsync off with vSyncCount 0, so the frame rate is limited by targetFrameRate
        // 45 instead.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 45;
        
        PlayerPrefs.Save();
    }  
    public void SET_GRAPHICS_PROFILE_HIGH()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("GRAPHICS_PROFILE", 2);
        // The high profile syncs to every vertical blank, which is 60 fps on a 60 Hz display. This
        // is the profile DELETE_ALL_SETTINGS restores.
        QualitySettings.vSyncCount = 1;
        Application.targetFrameRate = -1;
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************  
    public void SET_TEXTURE_LOW()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("TEXTURE", 0);
        // TEXTURE doubles as a quality-level index: 0, 1 and 2 are passed to SetQualityLevel and
        // select the first three levels in the project's quality settings. Switching level applies
        // that level's whole preset, including its anisotropic texture setting, which can replace
        // the mode chosen with the FILTER buttons.
        QualitySettings.SetQualityLevel(0);
        
        PlayerPrefs.Save();
    }  
    public void SET_TEXTURE_MED()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("TEXTURE", 1);
        // MED selects quality level 1, the second entry in the project's quality list.
        QualitySettings.SetQualityLevel(1);
        
        PlayerPrefs.Save();
    }  
    public void SET_TEXTURE_HIGH()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("TEXTURE", 2);
        // HIGH selects quality level 2, the reset default for TEXTURE.
        QualitySettings.SetQualityLevel(2);
        
        PlayerPrefs.Save();
    }
    
    //***************************************************************************************     
    public void SET_VIDEO_60()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);  
        VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        // RESOLUTION has to be written before the next statement, because the size calculation
        // reads the key back rather than using the literal.
        PlayerPrefs.SetInt("RESOLUTION", 60);
        // The size is a percentage of SCR_WIDTH and SCR_HEIGHT, written elsewhere, in integer
        // arithmetic: at 60, 1280×720 becomes 768×432, and any fraction is dropped by the
        // division. Fullscreen is always requested. If either key is missing, GetInt returns 0 and
        // that dimension becomes 0.
        Screen.SetResolution((PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("RESOLUTION")) / 100, (PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("RESOLUTION")) / 100, true);
        
        PlayerPrefs.Save();
    }
    public void SET_VIDEO_70()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);  
        VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("RESOLUTION", 70);
        // At 70 percent, 1280×720 gives 896×504.
        Screen.SetResolution((PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("RESOLUTION")) / 100, (PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("RESOLUTION")) / 100, true);
        
        PlayerPrefs.Save();
    }
    public void SET_VIDEO_80()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);  
        VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("RESOLUTION", 80);
        // At 80 percent, 1920×1080 becomes 1536×864. This is the percentage DELETE_ALL_SETTINGS
        // restores.
        Screen.SetResolution((PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("RESOLUTION")) / 100, (PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("RESOLUTION")) / 100, true);
        
        PlayerPrefs.Save();
    }
    public void SET_VIDEO_90()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);  
        VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        
        PlayerPrefs.SetInt("RESOLUTION", 90);
        // At 90 percent, 1280×720 gives 1152×648.
        Screen.SetResolution((PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("RESOLUTION")) / 100, (PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("RESOLUTION")) / 100, true);
        
        PlayerPrefs.Save();
    }
    public void SET_VIDEO_100()
    {
        //Звук клика 
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        
        VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);  
        VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        
        PlayerPrefs.SetInt("RESOLUTION", 100);
        // At 100 percent the stored SCR_WIDTH and SCR_HEIGHT are used unchanged.
        Screen.SetResolution((PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("RESOLUTION")) / 100, (PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("RESOLUTION")) / 100, true);
        
        PlayerPrefs.Save();
    }
}
