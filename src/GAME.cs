using UnityEngine;

/// <summary>
/// The game's state as statics. In the driving scene Awake loads them from PlayerPrefs, and
/// Update writes them back under the same keys whenever a script sets SAVE_GAME.
/// </summary>
public class GAME : MonoBehaviour
{
    // Saved under PLAYER_MONEY, PLAYER_XP, PLAYER_LEVEL, RESPECT, PLAYER_SLEEP, PLAYER_RUST,
    // LICENSE, CARGO_ALL, COMPANY, MY_COMPANY_NAME, CARRER_MODE and PLAYER_XP_LIDER.
    public static int PLAYER_MONEY;
    /// <summary>
    /// Progress to the next level, 0 to 1.
    /// </summary>
    public static float PLAYER_XP;
    public static int PLAYER_LEVEL;
    public static int RESPECT;
    /// <summary>
    /// Driver energy, 0 to 1.
    /// </summary>
    public static float SLEEP;
    public static float RUST_LEVEL;
    public static int PLAYER_LICENSE;
    public static int CARGO_ALL;
    public static int MY_COMPANY;
    public static string MY_COMPANY_NAME;
    /// <summary>
    /// 1 for arcade, 0 for simulator.
    /// </summary>
    public static int ARCADE_MODE;
    public static int PLAYER_XP_LIDER;

    // Fuel, saved under BENZIN_ALL, BENZIN_CURRENT and BENZIN_DOUBLEBAK.
    public static int BENZIN_ALL;
    public static int BENZIN_CURRENT;
    public static int BENZIN_DOUBLEBAK;

    // Body and dirt, saved under POLIROVKA_TYPE, ANTIDIRT, ZIL_MAIN_DIRT, ZIL_WHEEL_DIRT and
    // ZIL_KUZOV_DIRT.
    public static int POLIROVKA_TYPE;
    public static float ANTI_DIRT;
    public static float ZIL_DIRT_ALPHA;
    public static float WHEELS_DIRT_ALPHA;
    public static float KUZOV_DIRT_ALPHA;

    // Settings, saved under LANGUAGE, CONTROL, GAME_JOYSTICK, CONTROL_SPEED, ACS_SPEED, EVENTS,
    // RAIN, HINTS, LEAVES, WEATHER_EFFECTS, HANDS, GEAR and the three volume keys.
    public static string LANGUAGE;
    public static int CONTROL_TYPE;
    public static int JOYSTICK_ENABLE;
    public static float SPEED_CONTROL;
    public static float SPEED_ACS;
    public static int EVENTS;
    public static int RAIN_;
    public static int HINTS_;
    public static int LEAVES;
    public static int WEATHER_EFFECTS;
    public static int HANDS;
    public static int GEAR;
    public static float MASTER_VOLUME;
    public static float RADIO_VOLUME;
    public static float ENGINE_VOLUME;

    // Not saved by this class.
    /// <summary>
    /// The player's truck: the object tagged Player, taken in Awake.
    /// </summary>
    public static GameObject PLAYER;
    /// <summary>
    /// 1 while cargo is loaded, 0 otherwise.
    /// </summary>
    public static int CARGO_MODE;
    public static int KUZOV_SELECT;
    public static int CURRENT_SECTOR;
    public static float TANKER_DIRT_ALPHA;
    public static int XP_POINTS;
    public static int ANTIRADAR_;
    public static int RAMA_;
    public static bool BLUR_UI;
    public static bool SHOW_RESPECT;
    /// <summary>
    /// Set by any script that wants the state written; Update saves and clears it.
    /// </summary>
    public static bool SAVE_GAME;

    void Awake()
    {
        GAME.PLAYER = GameObject.FindWithTag("Player");

        // Defaults are the values a first launch writes.
        GAME.PLAYER_MONEY = PlayerPrefs.GetInt("PLAYER_MONEY", 2500);
        GAME.PLAYER_XP = PlayerPrefs.GetFloat("PLAYER_XP", 0f);
        GAME.PLAYER_LEVEL = PlayerPrefs.GetInt("PLAYER_LEVEL", 0);
        GAME.RESPECT = PlayerPrefs.GetInt("RESPECT", 5);
        GAME.SLEEP = PlayerPrefs.GetFloat("PLAYER_SLEEP", 1f);
        GAME.RUST_LEVEL = PlayerPrefs.GetFloat("PLAYER_RUST", 1f);
        GAME.PLAYER_LICENSE = PlayerPrefs.GetInt("LICENSE", 0);
        GAME.CARGO_ALL = PlayerPrefs.GetInt("CARGO_ALL", 0);
        GAME.MY_COMPANY = PlayerPrefs.GetInt("COMPANY", 0);
        GAME.MY_COMPANY_NAME = PlayerPrefs.GetString("MY_COMPANY_NAME", string.Empty);
        GAME.ARCADE_MODE = PlayerPrefs.GetInt("CARRER_MODE", 0);
        GAME.PLAYER_XP_LIDER = PlayerPrefs.GetInt("PLAYER_XP_LIDER", 0);

        GAME.BENZIN_ALL = PlayerPrefs.GetInt("BENZIN_ALL", 175);
        GAME.BENZIN_CURRENT = PlayerPrefs.GetInt("BENZIN_CURRENT", 175);
        GAME.BENZIN_DOUBLEBAK = PlayerPrefs.GetInt("BENZIN_DOUBLEBAK", 0);

        GAME.POLIROVKA_TYPE = PlayerPrefs.GetInt("POLIROVKA_TYPE", 0);
        GAME.ANTI_DIRT = PlayerPrefs.GetFloat("ANTIDIRT", 0f);
        GAME.ZIL_DIRT_ALPHA = PlayerPrefs.GetFloat("ZIL_MAIN_DIRT", 1f);
        GAME.WHEELS_DIRT_ALPHA = PlayerPrefs.GetFloat("ZIL_WHEEL_DIRT", 1f);
        GAME.KUZOV_DIRT_ALPHA = PlayerPrefs.GetFloat("ZIL_KUZOV_DIRT", 0f);

        GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE", "ENGLISH");
        GAME.CONTROL_TYPE = PlayerPrefs.GetInt("CONTROL", 0);
        GAME.JOYSTICK_ENABLE = PlayerPrefs.GetInt("GAME_JOYSTICK", 0);
        GAME.SPEED_CONTROL = PlayerPrefs.GetFloat("CONTROL_SPEED", 0.5f);
        GAME.SPEED_ACS = PlayerPrefs.GetFloat("ACS_SPEED", 0.5f);
        GAME.EVENTS = PlayerPrefs.GetInt("EVENTS", 1);
        GAME.RAIN_ = PlayerPrefs.GetInt("RAIN", 1);
        GAME.HINTS_ = PlayerPrefs.GetInt("HINTS", 1);
        GAME.LEAVES = PlayerPrefs.GetInt("LEAVES", 1);
        GAME.WEATHER_EFFECTS = PlayerPrefs.GetInt("WEATHER_EFFECTS", 1);
        GAME.HANDS = PlayerPrefs.GetInt("HANDS", 1);
        GAME.GEAR = PlayerPrefs.GetInt("GEAR", 0);
        GAME.MASTER_VOLUME = PlayerPrefs.GetFloat("MASTER_VOLUME", 0.1f);
        GAME.RADIO_VOLUME = PlayerPrefs.GetFloat("RADIO_VOLUME", 0.06f);
        GAME.ENGINE_VOLUME = PlayerPrefs.GetFloat("ENGINE_VOLUME", 0.1f);
    }

    void Update()
    {
        if (GAME.SAVE_GAME)
        {
            PlayerPrefs.SetInt("PLAYER_MONEY", GAME.PLAYER_MONEY);
            PlayerPrefs.SetFloat("PLAYER_XP", GAME.PLAYER_XP);
            PlayerPrefs.SetInt("PLAYER_LEVEL", GAME.PLAYER_LEVEL);
            PlayerPrefs.SetInt("RESPECT", GAME.RESPECT);
            PlayerPrefs.SetFloat("PLAYER_SLEEP", GAME.SLEEP);
            PlayerPrefs.SetFloat("PLAYER_RUST", GAME.RUST_LEVEL);
            PlayerPrefs.SetInt("LICENSE", GAME.PLAYER_LICENSE);
            PlayerPrefs.SetInt("CARGO_ALL", GAME.CARGO_ALL);
            PlayerPrefs.SetInt("COMPANY", GAME.MY_COMPANY);
            PlayerPrefs.SetString("MY_COMPANY_NAME", GAME.MY_COMPANY_NAME);
            PlayerPrefs.SetInt("CARRER_MODE", GAME.ARCADE_MODE);
            PlayerPrefs.SetInt("PLAYER_XP_LIDER", GAME.PLAYER_XP_LIDER);

            PlayerPrefs.SetInt("BENZIN_ALL", GAME.BENZIN_ALL);
            PlayerPrefs.SetInt("BENZIN_CURRENT", GAME.BENZIN_CURRENT);
            PlayerPrefs.SetInt("BENZIN_DOUBLEBAK", GAME.BENZIN_DOUBLEBAK);

            PlayerPrefs.SetInt("POLIROVKA_TYPE", GAME.POLIROVKA_TYPE);
            PlayerPrefs.SetFloat("ANTIDIRT", GAME.ANTI_DIRT);
            PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", GAME.ZIL_DIRT_ALPHA);
            PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", GAME.WHEELS_DIRT_ALPHA);
            PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", GAME.KUZOV_DIRT_ALPHA);

            PlayerPrefs.SetString("LANGUAGE", GAME.LANGUAGE);
            PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
            PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);
            PlayerPrefs.SetFloat("CONTROL_SPEED", GAME.SPEED_CONTROL);
            PlayerPrefs.SetFloat("ACS_SPEED", GAME.SPEED_ACS);
            PlayerPrefs.SetInt("EVENTS", GAME.EVENTS);
            PlayerPrefs.SetInt("RAIN", GAME.RAIN_);
            PlayerPrefs.SetInt("HINTS", GAME.HINTS_);
            PlayerPrefs.SetInt("LEAVES", GAME.LEAVES);
            PlayerPrefs.SetInt("WEATHER_EFFECTS", GAME.WEATHER_EFFECTS);
            PlayerPrefs.SetInt("HANDS", GAME.HANDS);
            PlayerPrefs.SetInt("GEAR", GAME.GEAR);
            PlayerPrefs.SetFloat("MASTER_VOLUME", GAME.MASTER_VOLUME);
            PlayerPrefs.SetFloat("RADIO_VOLUME", GAME.RADIO_VOLUME);
            PlayerPrefs.SetFloat("ENGINE_VOLUME", GAME.ENGINE_VOLUME);

            PlayerPrefs.Save();
            GAME.SAVE_GAME = false;
        }
    }
}
