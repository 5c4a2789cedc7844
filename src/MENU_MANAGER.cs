/*
 * Runs the main menu scene. On start it reads PlayerPrefs to restore graphics, audio, camera
 * effects and unlock state, and on the first launch it first writes a complete default profile and
 * shows a welcome panel. Button handlers switch UI panels, turn the two blur effects on or off and
 * play a click clip, while the PLAY_ handlers set a static bonus type and let a rewarded-ad
 * callback grant money, fuel or repairs. Opening a mode panel starts a one-second realtime
 * coroutine into CHECK_KUBOK, which compares the static season scores of five mode managers with
 * fixed thresholds, stores at most one cup tier, and calls APPLY_KUBOK to clear all those scores
 * and rebuild the cup models from the stored tiers. Update swaps the two menu cameras after 14
 * seconds of idle main-menu time. Unity runs Awake before OnEnable, and the consent handlers call
 * both again in that same order.
 */
using System.Collections;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Single MonoBehaviour whose public fields are scene references assigned in the Inspector: panels
/// and markers switched with SetActive, materials and textures swapped at start, and prefabs for
/// the cups. No method here tests these references for null, so each one a handler touches must be
/// assigned in the scene before that handler runs.
/// </summary>
public class MENU_MANAGER : MonoBehaviour
{
    /// <summary>
    /// Static flag that ADD_MONEY sets to true every time the rewarded-ad callback reaches it,
    /// whether or not BONUS_TYPE was 1. This class never resets it and never reads it.
    /// </summary>
    public static bool MONEYS;
    public GameObject REC;
    public GameObject CARRER_MANAGER_OBJ;
    public GameObject BLOOM;
    public GameObject BLOOM2;
    public Texture SUMMER_STEKLO;
    public Material STEKLO_NORM;
    public Texture NORM_KUZOV;
    public Texture NORM_PRICEP;
    public Material DIRT_MAT_KUZOV;
    public Material DIRT_MAT_ZIL;
    public Material MAT_ZIL;
    public Material DIRT_MAT_WHEEL;
    public Texture NORM_WHEEL;
    /// <summary>
    /// Count of puzzle pieces stored as 1 under PAZL_PART0 to PAZL_PART24. OnEnable sets it back to
    /// zero and counts again each time it runs.
    /// </summary>
    private int puzzle_parts;
    public GameObject FRAME;
    public Material ZIL_ALPHA;
    public Texture ZIL_ALPHA_NORM;
    public GameObject SUMMER_LOAD;
    public GameObject WINTER_LOAD;
    public GameObject SUMMER_LOAD_BUT;
    public GameObject WINTER_LOAD_BUT;


    /// <summary>
    /// Inspector value that Awake copies into the static PREMIUM_VERSION each time Awake runs, so
    /// the static always matches the value set on this component.
    /// </summary>
    public bool PREMIUM_VERSION_;
    public static bool PREMIUM_VERSION;
    /// <summary>
    /// Static guard that stays 0 until the first Awake activates Google Play Games and starts
    /// sign-in, then holds 1. Static fields keep their value across scene loads, so later menu
    /// visits and the manual Awake calls in the consent handlers skip that step.
    /// </summary>
    public static int GPG_CONNECT;
    public GameObject PREMIUM;
    public GameObject PREMIUM1;
    public GameObject PREMIUM2;
    public GameObject PREMIUM3;
    public GameObject PREMIUM4;
    public GameObject PREMIUM5;
    public GameObject PREMIUM6;

    public GameObject NEW_PREMIUM;
    public GameObject NEW_PREMIUM2;

    public GameObject REKLAMA_SPONSOR;
    public GameObject RACING_ZAMOK;
    public GameObject RALLY_ZAMOK;

    public GameObject PARKING_MANAGER_;

    public GameObject TRAFFIC_MANAGER_;
    public GameObject RACING_MANAGER_;
    public GameObject RALLY_MANAGER_;

    public GameObject KUBOK_UI;
    public Image KUBOK_MEDAL_1;
    public Image KUBOK_MEDAL_2;
    public Image KUBOK_MEDAL_3;

    public Text KUBOK_TEXT;
    public Sprite GOLD_KUB;
    public Sprite SILVER_KUB;
    public Sprite BRONZE_KUB;

    /// <summary>
    /// Cup placeholder markers for each mode, with index 0, 1 and 2 standing for seasons 1, 2 and
    /// 3. APPLY_KUBOK reads exactly those three indexes, so every array needs at least three
    /// elements. VOSXOD_KUBOK is the array driven by the HILL_SEASON keys.
    /// </summary>
    public GameObject[] PARKING_KUBOK;
    public GameObject[] RALLY_KUBOK;
    public GameObject[] RACING_KUBOK;
    public GameObject[] VOSXOD_KUBOK;
    public GameObject[] TRAFFIC_KUBOK;
    public GameObject GOLD_KUBOK_PREFAB;
    public GameObject SILVER_KUBOK_PREFAB;
    public GameObject BRONZE_KUBOK_PREFAB;

    /// <summary>
    /// Both blur components are always switched together. Besides dimming the background behind
    /// dialogs, having either one enabled pauses the idle timer in CAMERA_ANIM.
    /// </summary>
    public BlurOptimized BLUR;
    public BlurOptimized BLUR2;
    public GameObject CAMERA_1;
    public GameObject CAMERA_2;
    public GameObject CAMERA_3;
    public GameObject CAMERA_1_EFFECT;
    public GameObject CAMERA_2_EFFECT;
    /// <summary>
    /// Copy of the FIRST_LAUNCH key. A value of 0 means the default profile has not been written
    /// yet. OnEnable sets it to 1 after writing the defaults.
    /// </summary>
    private int FIRST_MENU;
    /// <summary>
    /// Seconds of idle main-menu time since the last camera swap. CAMERA_ANIM adds Time.deltaTime
    /// to it and resets it to 0 once it passes 14.
    /// </summary>
    private float change_camera_animation;
    /// <summary>
    /// Index of the active menu camera, 0 for CAMERA_1 and 1 for CAMERA_2. It wraps from 1 back to
    /// 0.
    /// </summary>
    private int current_camera;
    /// <summary>
    /// Which of the three prize viewpoints CHECK_PRIZE_POS applies to CAMERA_3. It stays in the
    /// range 0 to 2 through wrap-around in NEXT_PRIZE and PREV_PRIZE.
    /// </summary>
    private int prize_position;

    public AudioClip CLICK;
    public AudioClip CLOSE_BOOK;


    public GameObject MAIN_MENU_UI;
    public GameObject ADDON_MENU_UI;
    public GameObject PRIZES;
    public GameObject CLOSED_RACING;
    public GameObject CLOSED_RALLY;
    public GameObject CLOSED_VOSXOD;
    public GameObject QUIT_GAME;
    public GameObject HISTORY_UI;
    public GameObject PRIZES_UI;
    public GameObject RATE;
    public GameObject RATE_AFTER_GAME;
    public GameObject ANOTHER_GAMES;
    public GameObject NO_ADS;
    public GameObject FACE_BOOK;
    public GameObject VK;
    public GameObject GALLERY;
    public GameObject WELCOME_;
    public GameObject CARRER_MENU;
    public GameObject NEW_CARRER;
    public GameObject NEW_CARRER_UI;
    public GameObject PARKING_UI;
    public GameObject TRAFFIC_UI;
    public GameObject RACING_UI;
    public GameObject RALLY_UI;
    public GameObject OPTIONS;
    public GameObject SHADOW;
    public GameObject SHADOW2;
    /// <summary>
    /// Last value read from the GARAGE_DESIGN key, used as an index into GARAGE_TEXTURE.
    /// </summary>
    private int DESIGN;
    public GameObject GET_BONUS;
    public GameObject MONEY;
    public GameObject GET_REMONT;
    public GameObject REMONT;
    public GameObject GET_FUEL;
    public GameObject FUEL;

    public GameObject CARRER_UI;

    /// <summary>
    /// Garage textures indexed by the stored GARAGE_DESIGN value. The array must be long enough for
    /// every value that key can hold, starting with the default 0.
    /// </summary>
    public Texture[] GARAGE_TEXTURE;

    public Material GARAGE_MATERIAL;

    private const string Address = "http://twitter.com/intent/tweet";

    /// <summary>
    /// Consent panel. _ACCEPT and _DECILE each hide it and then rerun the scene setup.
    /// </summary>
    public GameObject GDPR_UI;

    /// <summary>
    /// Opens a fixed privacy page through Application.OpenURL, leaving the app to the system's URL
    /// handler.
    /// </summary>
    public void OPEN_PRIVACY()
    {
        Application.OpenURL("https://privacy.example/index");
    }

    /// <summary>
    /// Reads GARAGE_DESIGN (0 when the key is missing) and puts the matching texture on the shared
    /// garage material. Because a Material asset is shared, every renderer using it changes at
    /// once.
    /// </summary>
    public void CHECK_DESIGN()
    {
        DESIGN = PlayerPrefs.GetInt("GARAGE_DESIGN");
        GARAGE_MATERIAL.mainTexture = GARAGE_TEXTURE[DESIGN];
    }

    /// <summary>
    /// Opens the achievements UI of the active Social platform. That is the Google Play Games
    /// implementation only after Awake or LOGIN_GPG has called PlayGamesPlatform.Activate.
    /// </summary>
    public void OPEN_ACHIV()
    {
        Social.ShowAchievementsUI();
    }

    private void Share(string text, string url, string related, string lang = "en")
    {
        Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(text) + "&url=" + WWW.EscapeURL(url) + "&related=" + WWW.EscapeURL(related) + "&lang=" + WWW.EscapeURL(lang));
    }

    /// <summary>
    /// Opens a fixed store page. Unlike the other URL buttons it plays no click sound and leaves
    /// every panel as it is.
    /// </summary>
    public void OPEN_VAZ()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.AB.RCDHD");
    }

    /// <summary>
    /// Opens the VK mobile share page with the store link, a fixed title, a localized description
    /// and an image link appended as they are. GAME.LANGUAGE equal to "RUSSIAN" picks the Russian
    /// text, and any other value, including an empty one, picks English.
    /// </summary>
    private void SHARE_VK()
    {
        string url = "https://play.google.com/store/apps/details?id=com.AB.RCDZIL";
        if (GAME.LANGUAGE == "RUSSIAN")
            Application.OpenURL("http://m.vk.com/share.php?url=" + url + "&title=Russian Car Driver: ZIL 130&description=Присоединяйся ко мне в симуляторе RUSSIAN CAR DRIVER: ZIL 130! Здесь тебя ждет много приключений и испытаний на легендарном советском грузовик ЗИЛ 130!&image=https://s8.hostingkartinok.com/uploads/images/2018/03/c819b6d05b59d8adc58f70543b7b1e74.png");
        else
            Application.OpenURL("http://m.vk.com/share.php?url=" + url + "&title=Russian Car Driver: ZIL 130&description=Join me in the simulator RUSSIAN CAR DRIVER: ZIL 130! Here you will find many adventures and trials on the legendary Soviet ZIL 130 truck!&image=https://s8.hostingkartinok.com/uploads/images/2018/03/c819b6d05b59d8adc58f70543b7b1e74.png");

    }

    /// <summary>
    /// Activates the Google Play Games platform as Social.Active and starts sign-in. The callback
    /// ignores the result, so nothing here reacts to success or failure, and callers check
    /// Social.localUser.authenticated later instead.
    /// </summary>
    public void LOGIN_GPG()
    {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(delegate (bool success)
            {
            }
        );
    }

    /// <summary>
    /// Passes the localized message and the store link to Share, with an empty related field and
    /// "ru" or "en" as the language. The text is chosen by the same GAME.LANGUAGE test as SHARE_VK.
    /// </summary>
    private void SHARE_FACEBOOK()
    {
        if (GAME.LANGUAGE == "RUSSIAN")
            Share("Присоединяйся ко мне в симуляторе RUSSIAN CAR DRIVER: ZIL 130! Здесь тебя ждет много приключений и испытаний на легендарном советском грузовик ЗИЛ 130!", "https://play.google.com/store/apps/details?id=com.AB.RCDZIL", string.Empty, "ru");
        else
            Share("Join me in the simulator RUSSIAN CAR DRIVER: ZIL 130! Here you will find many adventures and trials on the legendary Soviet ZIL 130 truck!", "https://play.google.com/store/apps/details?id=com.AB.RCDZIL", string.Empty, "en");
    }

    /// <summary>
    /// Logs the outcome of a storage-permission request. A result of 0 counts as granted, and any
    /// other value is logged as refused. No other state changes.
    /// </summary>
    public void writeExternalStorageResponse(int result)
    {
        if (result == 0)
            Debug.Log("WRITE_EXTERNAL_STORAGE permission granted");

        else
            Debug.Log("WRITE_EXTERNAL_STORAGE permission grant refused");

    }
    /// <summary>
    /// Same pattern as writeExternalStorageResponse for the coarse-location request: 0 is granted
    /// and anything else is refused, and it only writes to the log.
    /// </summary>
    public void accessCoarseLocationResponse(int result)
    {
        if (result == 0)
            Debug.Log("ACCESS_COARSE_LOCATION permission granted");

        else
            Debug.Log("ACCESS_COARSE_LOCATION permission grant refused");

    }

    /// <summary>
    /// Grant for the money bonus, reached through the callback set up in PLAY_BONUS. It hides the
    /// MONEY panel and sets MONEYS in every case, but it adds money only while the static
    /// BONUS_TYPE is still 1 when it runs. If another PLAY_ handler has changed the type in the
    /// meantime, no money is added.
    /// </summary>
    public void ADD_MONEY()
    {
        MONEY.SetActive(false);
        MONEYS = true;
        if (CARRER_MANAGER.BONUS_TYPE == 1)
        {
            // Adds 5000 to the in-memory balance. For example, a fresh profile's 2500 becomes
            // 7500.
            GAME.PLAYER_MONEY = GAME.PLAYER_MONEY + 5000;
            PlayerPrefs.SetInt("PLAYER_MONEY", GAME.PLAYER_MONEY);
            // Reads the balance back from PlayerPrefs right after storing it, so the static field
            // and the stored key hold the same value.
            GAME.PLAYER_MONEY = PlayerPrefs.GetInt("PLAYER_MONEY");
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Grant for the fuel bonus, reached from PLAY_FUEL's ad callback. It refills the tank rather
    /// than adding a fixed amount, and it does so only while BONUS_TYPE is still 2.
    /// </summary>
    public void ADD_BENZ()
    {
        FUEL.SetActive(false);
        if (CARRER_MANAGER.BONUS_TYPE == 2)
        {

            // Reloads the double-tank flag from storage first, so the refill size follows the
            // saved purchase even if the static field is stale. A value of 1 gives 300 fuel and
            // anything else gives 175, the same figure the first-launch defaults use for
            // BENZIN_ALL and BENZIN_CURRENT.
            GAME.BENZIN_DOUBLEBAK = PlayerPrefs.GetInt("BENZIN_DOUBLEBAK");
            if (GAME.BENZIN_DOUBLEBAK == 1)
            {
                GAME.BENZIN_CURRENT = 300;
                PlayerPrefs.SetInt("BENZIN_CURRENT", GAME.BENZIN_CURRENT);
            }
            else
            {
                GAME.BENZIN_CURRENT = 175;
                PlayerPrefs.SetInt("BENZIN_CURRENT", GAME.BENZIN_CURRENT);
            }
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Grant for the repair bonus, reached from PLAY_REMONT's ad callback. While BONUS_TYPE is 3 it
    /// raises all eight stored wear levels to 1.0. For comparison, the first-launch defaults start
    /// them between 0.4 and 1.0. Save runs even when no level changed.
    /// </summary>
    public void ADD_REMONT()
    {
        REMONT.SetActive(false);

        if (CARRER_MANAGER.BONUS_TYPE == 3)
        {
            PlayerPrefs.SetFloat("ENGINE_LEVEL_", 1.0f);
            PlayerPrefs.SetFloat("GEAR_LEVEL_", 1.0f);
            PlayerPrefs.SetFloat("BRAKE_LEVEL_", 1.0f);
            PlayerPrefs.SetFloat("LIGHTS_LEVEL_", 1.0f);
            PlayerPrefs.SetFloat("DVORN_LEVEL_", 1.0f);
            PlayerPrefs.SetFloat("RUL_LEVEL_", 1.0f);
            PlayerPrefs.SetFloat("KUZOV_LEVEL_", 1.0f);
            PlayerPrefs.SetFloat("HAND_BRAKE_", 1.0f);
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Arms the money bonus. BONUS_TYPE is set before the ad is requested so that ADD_MONEY's check
    /// passes when the callback arrives. If no rewarded ad is ready, nothing is granted, but the
    /// bonus panel still closes, the career panel opens and blur turns off.
    /// </summary>
    public void PLAY_BONUS()
    {
        // This must come before ShowRewarded. The callback only calls ADD_MONEY, which decides
        // from this static value whether to pay.
        CARRER_MANAGER.BONUS_TYPE = 1;
        if (GameADS.IsReadyRewarded)
        {
            GameADS.ShowRewarded(delegate
            {
                ADD_MONEY();
            });
        }
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        GET_BONUS.SetActive(false);
        CARRER_UI.SetActive(true);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }


    /// <summary>
    /// Fuel counterpart of PLAY_BONUS: it sets type 2, shows a rewarded ad if one is ready, and
    /// always closes GET_FUEL and returns to the career panel without blur.
    /// </summary>
    public void PLAY_FUEL()
    {
        CARRER_MANAGER.BONUS_TYPE = 2;
        if (GameADS.IsReadyRewarded)
        {
            GameADS.ShowRewarded(delegate
            {
                ADD_BENZ();
            });
        }
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        GET_FUEL.SetActive(false);
        CARRER_UI.SetActive(true);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Repair counterpart of PLAY_BONUS: it sets type 3 for ADD_REMONT, shows a rewarded ad if one
    /// is ready, and always closes GET_REMONT and clears the blur.
    /// </summary>
    public void PLAY_REMONT()
    {
        CARRER_MANAGER.BONUS_TYPE = 3;
        if (GameADS.IsReadyRewarded)
        {
            GameADS.ShowRewarded(delegate
            {
                ADD_REMONT();
            });
        }
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        GET_REMONT.SetActive(false);
        CARRER_UI.SetActive(true);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Records consent. GDPR set to 1 marks that a choice was made, and GDPR_RESULT set to 1 stores
    /// acceptance. Neither consent handler calls PlayerPrefs.Save itself.
    /// </summary>
    public void _ACCEPT()
    {
        PlayerPrefs.SetInt("GDPR", 1);
        PlayerPrefs.SetInt("GDPR_RESULT", 1);
        GDPR_UI.SetActive(false);
        // Calls the Unity lifecycle methods by hand, Awake before OnEnable as the engine would, to
        // rerun the full scene setup once the consent panel is gone. Awake reapplies materials,
        // premium state and cup models, and GPG_CONNECT keeps it from signing in a second time.
        Awake();
        OnEnable();
    }

    /// <summary>
    /// Same as _ACCEPT except GDPR_RESULT is stored as 0, the declined value.
    /// </summary>
    public void _DECILE()
    {
        PlayerPrefs.SetInt("GDPR", 1);
        PlayerPrefs.SetInt("GDPR_RESULT", 0);
        GDPR_UI.SetActive(false);
        Awake();
        OnEnable();
    }

    /// <summary>
    /// First stage of scene setup, run by Unity before OnEnable and also called directly by the
    /// consent handlers. It resets shared materials, applies the premium layout, signs in once,
    /// reads the control scheme and language, and rebuilds cup models from the stored tiers. It
    /// hides the main menu, which OnEnable shows again unless the welcome, cup or rate panel takes
    /// precedence.
    /// </summary>
    private void Awake()
    {
        // Assigns the normal textures to four shared materials. Because these are material assets,
        // any texture another scene left on them is replaced here each time the menu starts.
        STEKLO_NORM.mainTexture = SUMMER_STEKLO;
        DIRT_MAT_WHEEL.mainTexture = NORM_WHEEL;
        DIRT_MAT_ZIL.mainTexture = NORM_KUZOV;
        DIRT_MAT_KUZOV.mainTexture = NORM_PRICEP;

        // In the premium build, the recorder object, two premium entries and both NEW_PREMIUM
        // markers are hidden, and the PREMIUM, PREMIUM3 and PREMIUM4 objects are shown. When the
        // flag is false this block is skipped, so every object keeps its scene state.
        PREMIUM_VERSION = PREMIUM_VERSION_;
        if (PREMIUM_VERSION == true)
        {
            REC.SetActive(false);
            PREMIUM1.SetActive(false);
            PREMIUM2.SetActive(false);
            PREMIUM.SetActive(true);
            PREMIUM3.SetActive(true);
            PREMIUM4.SetActive(true);
            NEW_PREMIUM.SetActive(false);
            NEW_PREMIUM2.SetActive(false);
            PREMIUM5.SetActive(false);
            PREMIUM6.SetActive(false);
        }
        // Sign-in happens once per app run. The flag is set right after the request is made,
        // whatever the result, so a failed sign-in is not retried here, though LOGIN_GPG can retry
        // it.
        if (GPG_CONNECT == 0)
        {
            PlayGamesPlatform.Activate();
            Social.localUser.Authenticate(delegate (bool success)
                {
                }
            );
            GPG_CONNECT = 1;
        }

        // Keeps the screen awake while this scene is loaded. It stays in effect until something
        // else sets Screen.sleepTimeout again.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Whatever this branch decides from premium state and RATE_AFTER_GAME, the unconditional
        // call right after it leaves the sponsor object inactive when Awake ends.
        if (PREMIUM_VERSION == false)
        {
            if (PlayerPrefs.GetInt("RATE_AFTER_GAME") == 1)
            {
                REKLAMA_SPONSOR.SetActive(true);
            }
            else
            {
                REKLAMA_SPONSOR.SetActive(false);
            }
        }
        else
        {
            REKLAMA_SPONSOR.SetActive(false);
        }
        REKLAMA_SPONSOR.SetActive(false);
        // Control scheme 3 is the one that enables the joystick flag in GAME. Every other stored
        // value, including the first-launch default 0, turns it off.
        if (PlayerPrefs.GetInt("CONTROL") == 3)
        {
            GAME.JOYSTICK_ENABLE = 1;
        }
        else
        {
            GAME.JOYSTICK_ENABLE = 0;
        }
        // Rebuilds the cup models from stored tiers when the scene starts. As a side effect it
        // zeroes every mode's season scores before CHECK_KUBOK can see them.
        APPLY_KUBOK();
        PRIZES.SetActive(false);
        MAIN_MENU_UI.SetActive(false);
        // Loads the language code. On the very first run this is empty, since OnEnable writes
        // "ENGLISH" afterwards and reads it again itself.
        GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE");
        PARKING_MANAGER.SCORES_SEASON_1 = 0;
        PARKING_MANAGER.SCORES_SEASON_2 = 0;
        PARKING_MANAGER.SCORES_SEASON_3 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_1 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_2 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_3 = 0;
        RACING_MANAGER.SCORES_SEASON_1 = 0;
        RACING_MANAGER.SCORES_SEASON_2 = 0;
        RACING_MANAGER.SCORES_SEASON_3 = 0;
        RALLY_MANAGER.SCORES_SEASON_1 = 0;
        RALLY_MANAGER.SCORES_SEASON_2 = 0;
        RALLY_MANAGER.SCORES_SEASON_3 = 0;
        HILL_MANAGER.SCORES_SEASON_1 = 0;
        HILL_MANAGER.SCORES_SEASON_2 = 0;
        HILL_MANAGER.SCORES_SEASON_3 = 0;
    }

    /// <summary>
    /// Second stage of scene setup. It resets time and cameras, runs the one-time blocks guarded by
    /// FIRST_LAUNCH_9, _7 and _8, writes the full default profile on the first launch, then applies
    /// stored graphics, audio, lock, puzzle and map state. When several panels compete, the last
    /// one set wins, so the rate prompt can override the menu shown by the else branch.
    /// </summary>
    private void OnEnable()
    {
        // Restores normal time. If a scale of 0 were left over, Time.deltaTime would stay 0 and
        // the camera timer in CAMERA_ANIM would never advance.
        Time.timeScale = 1;
        CAMERA_3.SetActive(false);
        CAMERA_1.GetComponent<Camera>().enabled = true;
        CAMERA_1.GetComponent<ScreenFader2>().enabled = true;
        CAMERA_1_EFFECT.SetActive(true);
        CAMERA_2_EFFECT.SetActive(false);
        current_camera = 0;
        prize_position = 0;
        // A missing key reads as 0, so a fresh install takes the first-launch branch further down.
        FIRST_MENU = PlayerPrefs.GetInt("FIRST_LAUNCH");
        // One-time reset guarded by its own flag. It clears the map choice, a tutorial flag, the
        // listed REGION keys and all 25 puzzle pieces, then sets FIRST_LAUNCH_9 to 1 so later
        // launches skip it. On a fresh install it runs together with the full default block below.
        if (PlayerPrefs.GetInt("FIRST_LAUNCH_9") == 0)
        {
            PlayerPrefs.SetInt("CURRENT_MAP", 0);
            PlayerPrefs.SetInt("TUTORIAL_2", 0);
            PlayerPrefs.SetInt("REGION_0", 0);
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
            // Puzzle pieces use keys PAZL_PART0 through PAZL_PART24, the same range the counting
            // loop near the end of this method reads.
            for (int i = 0; i < 25; i++)
            {
                PlayerPrefs.SetInt("PAZL_PART" + i, 0);
            }
            PlayerPrefs.SetInt("FIRST_LAUNCH_9", 1);
        }
        // One-time switch that turns weather effects on and then sets its own flag, so later
        // changes to WEATHER_EFFECTS made elsewhere are not overwritten.
        if (PlayerPrefs.GetInt("FIRST_LAUNCH_7") == 0)
        {
            PlayerPrefs.SetInt("WEATHER_EFFECTS", 1);
            PlayerPrefs.SetInt("FIRST_LAUNCH_7", 1);
        }
        // One-time reset of the 68 HILL slots, indexes 0 to 67. It closes all of them, then opens
        // indexes 0, 22 and 44. The first-launch block repeats the same pattern.
        if (PlayerPrefs.GetInt("FIRST_LAUNCH_8") == 0)
        {
            for (int j = 0; j < 68; j++)
            {
                PlayerPrefs.SetInt("HILL" + j, 0);
            }
            PlayerPrefs.SetInt("HILL0", 1);
            PlayerPrefs.SetInt("HILL22", 1);
            PlayerPrefs.SetInt("HILL44", 1);
            PlayerPrefs.SetInt("FIRST_LAUNCH_8", 1);
        }
        // First launch: shows the welcome panel behind blur instead of the menu and writes every
        // default the game reads. Everything is saved with one Save at the end of the block, and
        // CLOSE_WELCOME later brings up the main menu and the prizes object.
        if (FIRST_MENU == 0)
        {
            PlayerPrefs.SetInt("BLOOM", 0);
            WELCOME_.SetActive(true);
            MAIN_MENU_UI.SetActive(false);
            BLUR.enabled = true;
            BLUR2.enabled = true;
            PlayerPrefs.SetInt("RATE_AFTER_GAME", 0);
            PlayerPrefs.SetInt("CARRER_MODE", 0);
            PlayerPrefs.SetInt("COMPLETE_STORY", 0);
            PlayerPrefs.SetInt("COMPLETE_CARRER", 0);
            PlayerPrefs.SetInt("CARRER", 0);
            PlayerPrefs.SetInt("CONTROL", 0);
            PlayerPrefs.SetFloat("CONTROL_SPEED", 0.5f);
            PlayerPrefs.SetFloat("ACS_SPEED", 0.5f);
            PlayerPrefs.SetFloat("CC_SPEED", 0.8f);
            // Master volume is stored a factor of ten low. Further down, AudioListener.volume is
            // set to it times 10, so this default 0.1 gives full volume 1.0.
            PlayerPrefs.SetFloat("MASTER_VOLUME", 0.1f);
            PlayerPrefs.SetFloat("RADIO_VOLUME", 0.06f);
            PlayerPrefs.SetFloat("ENGINE_VOLUME", 0.1f);
            PlayerPrefs.SetInt("GAME_JOYSTICK", 0);
            PlayerPrefs.SetInt("VIBRATE", 0);
            PlayerPrefs.SetInt("TIME_OF_DAY", 1);
            PlayerPrefs.SetInt("RAIN", 1);
            PlayerPrefs.SetInt("LEAVES", 1);
            PlayerPrefs.SetInt("HINTS", 1);
            PlayerPrefs.SetInt("HORN", 0);
            PlayerPrefs.SetInt("HANDS", 1);
            PlayerPrefs.SetInt("CURRENT_TIME", 8);
            PlayerPrefs.SetString("LANGUAGE", "ENGLISH");
            PlayerPrefs.SetInt("MAXIMUM_UPGRADE", 0);
            for (int k = 0; k < 25; k++)
            {
                PlayerPrefs.SetInt("PAZL_PART" + k, 0);
            }
            for (int l = 0; l < 17; l++)
            {
                PlayerPrefs.SetInt("BOOK_" + l, 0);
            }
            // Upgrade item keys start at 1, so UPG_ITEM1 to UPG_ITEM11 are reset and there is no
            // UPG_ITEM0.
            for (int m = 1; m < 12; m++)
            {
                PlayerPrefs.SetInt("UPG_ITEM" + m, 0);
            }
            // A season value of 0 means no cup. CHECK_KUBOK moves it to 3, then 2, then 1 as
            // bronze, silver and gold are won.
            PlayerPrefs.SetInt("PARKING_SEASON_1", 0);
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
            for (int n = 0; n < 64; n++)
            {
                PlayerPrefs.SetInt("PARKING_REC" + n, 0);
            }
            // Three of the 64 parking slots start open, at indexes 0, 21 and 42. Traffic, racing
            // and rally below use the same three indexes, while hill uses 0, 22 and 44 out of 68.
            for (int i = 0; i < 64; i++)
            {
                PlayerPrefs.SetInt("PARKING" + i, 0);
            }
            PlayerPrefs.SetInt("PARKING0", 1);
            PlayerPrefs.SetInt("PARKING21", 1);
            PlayerPrefs.SetInt("PARKING42", 1);
            // Every parking medal starts at 4. The racing lock test later in this method and in
            // OPEN_RACING opens racing once PARKING_MEDAL20 holds any value below 4.
            for (int i = 0; i < 64; i++)
            {
                PlayerPrefs.SetInt("PARKING_MEDAL" + i, 4);
            }
            for (int i = 0; i < 64; i++)
            {
                PlayerPrefs.SetInt("TRAFFIC" + i, 0);
            }
            PlayerPrefs.SetInt("TRAFFIC0", 1);
            PlayerPrefs.SetInt("TRAFFIC21", 1);
            PlayerPrefs.SetInt("TRAFFIC42", 1);
            for (int i = 0; i < 64; i++)
            {
                PlayerPrefs.SetInt("RACING" + i, 0);
            }
            PlayerPrefs.SetInt("RACING0", 1);
            PlayerPrefs.SetInt("RACING21", 1);
            PlayerPrefs.SetInt("RACING42", 1);
            for (int i = 0; i < 64; i++)
            {
                PlayerPrefs.SetInt("RACING_MEDAL" + i, 4);
            }
            for (int i = 0; i < 64; i++)
            {
                PlayerPrefs.SetInt("RALLY" + i, 0);
            }
            PlayerPrefs.SetInt("RALLY0", 1);
            PlayerPrefs.SetInt("RALLY21", 1);
            PlayerPrefs.SetInt("RALLY42", 1);
            for (int i = 0; i < 64; i++)
            {
                PlayerPrefs.SetInt("RALLY_MEDAL" + i, 4);
            }
            for (int i = 0; i < 68; i++)
            {
                PlayerPrefs.SetInt("HILL" + i, 0);
            }
            PlayerPrefs.SetInt("HILL0", 1);
            PlayerPrefs.SetInt("HILL22", 1);
            PlayerPrefs.SetInt("HILL44", 1);
            PlayerPrefs.SetInt("WEATHER_EFFECTS", 1);
            // Starting wear levels as fractions between 0.4 and 1.0. ADD_REMONT sets all eight to
            // 1.0.
            PlayerPrefs.SetFloat("ENGINE_LEVEL_", 0.7f);
            PlayerPrefs.SetFloat("GEAR_LEVEL_", 0.6f);
            PlayerPrefs.SetFloat("BRAKE_LEVEL_", 0.5f);
            PlayerPrefs.SetFloat("LIGHTS_LEVEL_", 0.8f);
            PlayerPrefs.SetFloat("DVORN_LEVEL_", 0.4f);
            PlayerPrefs.SetFloat("RUL_LEVEL_", 0.8f);
            PlayerPrefs.SetFloat("KUZOV_LEVEL_", 0.5f);
            PlayerPrefs.SetFloat("HAND_BRAKE_", 1f);
            PlayerPrefs.SetInt("ENGINE_LEVEL", 0);
            PlayerPrefs.SetInt("BRAKE_LEVEL", 0);
            PlayerPrefs.SetInt("CONTROL_LEVEL", 0);
            PlayerPrefs.SetInt("GEAR_LEVEL", 0);
            PlayerPrefs.SetInt("AERO_LEVEL", 0);
            PlayerPrefs.SetInt("WHEELS_TYPE", 0);
            PlayerPrefs.SetInt("FIRST_GRUZ", 0);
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
            PlayerPrefs.SetInt("CURRENT_SKIN", -1);
            for (int i = 0; i < 31; i++)
            {
                PlayerPrefs.SetInt("ZADANIE_" + i, 0);
            }
            for (int i = 1; i < 10; i++)
            {
                PlayerPrefs.SetInt("HOUSE_" + i, 0);
            }
            for (int i = 1; i < 10; i++)
            {
                PlayerPrefs.SetInt("HOUSE_ARENDA" + i, 0);
            }
            for (int i = 0; i < 30; i++)
            {
                PlayerPrefs.SetInt("SKIN" + i, 0);
            }
            for (int i = 0; i < 23; i++)
            {
                PlayerPrefs.SetInt("ITEM_" + i, 0);
            }
            PlayerPrefs.SetInt("GARAGE_DESIGN", 0);
            PlayerPrefs.SetInt("RACIA_INCOMING", 1);
            PlayerPrefs.SetFloat("PLAYER_RUST", 1f);
            PlayerPrefs.SetInt("RUST_TYPE", 1);
            PlayerPrefs.SetFloat("POLIROVKA", 0f);
            PlayerPrefs.SetInt("POLIROVKA_TYPE", 0);
            PlayerPrefs.SetFloat("ANTIDIRT", 0f);
            PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", 1f);
            PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", 1f);
            PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", 0f);
            PlayerPrefs.SetInt("WAYPOINT_", 0);
            PlayerPrefs.SetString("NOMER", "GALLALOR");
            PlayerPrefs.SetString("REGION", "18");
            PlayerPrefs.SetFloat("BACK_WHEELS", 0.0f);
            PlayerPrefs.SetFloat("FRONT_WHEELS", 0.0f);
            PlayerPrefs.SetFloat("R_COLOR", 0.0f);
            PlayerPrefs.SetFloat("G_COLOR", 0.68f);
            PlayerPrefs.SetFloat("B_COLOR", 1.0f);
            PlayerPrefs.SetFloat("A_COLOR", 1.0f);
            PlayerPrefs.SetInt("KUZOV", 0);
            PlayerPrefs.SetInt("PLAYER_XP_ECO", 0);
            PlayerPrefs.SetInt("PLAYER_XP_STAMINA", 0);
            PlayerPrefs.SetInt("PLAYER_XP_ELOQ", 0);
            PlayerPrefs.SetInt("PLAYER_XP_LIDER", 0);
            PlayerPrefs.SetInt("PLAYER_XP_ANTIC", 0);
            PlayerPrefs.SetInt("HORN", 0);
            PlayerPrefs.SetFloat("PLAYER_SLEEP", 1f);
            PlayerPrefs.SetInt("PLAYER_LEVEL", 0);
            // Starting balance. ADD_MONEY adds 5000 to whatever value is stored here.
            PlayerPrefs.SetInt("PLAYER_MONEY", 2500);
            PlayerPrefs.SetFloat("PLAYER_XP", 0f);
            PlayerPrefs.SetInt("LICENSE", 0);
            PlayerPrefs.SetInt("ORDERS", 0);
            PlayerPrefs.SetInt("PLAYER_DRIVER_STATUS", 0);
            PlayerPrefs.SetInt("PLAYER_POINTS", 0);
            // Full and current fuel both start at 175 with no double tank, matching the smaller
            // refill in ADD_BENZ.
            PlayerPrefs.SetInt("BENZIN_ALL", 175);
            PlayerPrefs.SetInt("BENZIN_CURRENT", 175);
            PlayerPrefs.SetInt("BENZIN_DOUBLEBAK", 0);
            PlayerPrefs.SetInt("PLAYER_KILOMETER_ALL", 0);
            PlayerPrefs.SetInt("DTP_ALL", 0);
            PlayerPrefs.SetInt("CARGO_ALL", 0);
            PlayerPrefs.SetInt("RESPECT", 5);
            // Resolution is a percentage of the stored screen size. At 80 the render size is four
            // fifths of the native width and height, computed by the SetResolution call below.
            PlayerPrefs.SetInt("RESOLUTION", 80);
            PlayerPrefs.SetInt("TEXTURE", 2);
            PlayerPrefs.SetInt("GRAPHICS_PROFILE", 2);
            PlayerPrefs.SetInt("VIEW_DISTANCE", 1);
            PlayerPrefs.SetInt("TERRAIN", 1);
            PlayerPrefs.SetInt("FILTER", 1);
            PlayerPrefs.SetInt("VINTAGE", 0);
            PlayerPrefs.SetInt("TRAFFIC", 1);
            PlayerPrefs.SetInt("ANIMAL", 1);
            PlayerPrefs.SetInt("LIGHT_QUALITY", 0);
            PlayerPrefs.SetInt("SCREEN", 1);
            // The native size is stored on first launch, before any SetResolution call shrinks
            // Screen.width and Screen.height, so the percentage always scales from the native
            // size.
            PlayerPrefs.SetInt("SCR_WIDTH", Screen.width);
            PlayerPrefs.SetInt("SCR_HEIGHT", Screen.height);
            PlayerPrefs.SetInt("SHADOW", 0);
            PlayerPrefs.SetInt("CITIZENS", 1);
            PlayerPrefs.SetInt("PEDESTRIAN", 1);
            PlayerPrefs.SetInt("EVENTS", 1);
            PlayerPrefs.SetInt("NOISE", 0);
            PlayerPrefs.SetInt("START_POSITION", 2);
            PlayerPrefs.SetInt("GEAR", 0);
            // Marks the defaults as written and flushes everything set in this block to storage in
            // one Save.
            PlayerPrefs.SetInt("FIRST_LAUNCH", 1);
            PlayerPrefs.Save();
            // Keeps the field in step with the key just written.
            FIRST_MENU = 1;
        }
        else
        {
            // On later launches the menu and prizes object are shown straight away. Any cup or
            // rate panel checked below can still hide the menu again.
            PRIZES.SetActive(true);
            MAIN_MENU_UI.SetActive(true);
        }
        // Racing unlocks once parking medal slot 20 drops below the default 4. The same test in
        // OPEN_RACING decides whether the racing panel or the locked notice opens.
        if (PlayerPrefs.GetInt("PARKING_MEDAL20") < 4)
        {
            RACING_ZAMOK.SetActive(false);
        }
        // Rally unlocks only when TRAFFIC20 is exactly 2. Any other value, including the default
        // 0, keeps the lock shown, and OPEN_RALLY uses the same test.
        if (PlayerPrefs.GetInt("TRAFFIC20") == 2)
        {
            RALLY_ZAMOK.SetActive(false);
        }
        // Applies the garage texture from the stored design. It runs after the defaults so that a
        // fresh profile gets design 0.
        CHECK_DESIGN();
        // Stored value 0 triggers a fresh capture of the current screen size. The flag goes back
        // to 1 so the capture happens once, and it is saved immediately.
        if (PlayerPrefs.GetInt("SCREEN") == 0)
        {
            PlayerPrefs.SetInt("SCR_WIDTH", Screen.width);
            PlayerPrefs.SetInt("SCR_HEIGHT", Screen.height);
            PlayerPrefs.SetInt("SCREEN", 1);
            PlayerPrefs.Save();
        }
        // These effects are only ever switched on here. When VINTAGE is 0 the three components
        // keep whatever state the scene gave them. The NOISE block below behaves the same way.
        if (PlayerPrefs.GetInt("VINTAGE") == 1)
        {
            CAMERA_1.GetComponent<CC_Vintage>().enabled = true;
            CAMERA_2.GetComponent<CC_Vintage>().enabled = true;
            CAMERA_3.GetComponent<CC_Vintage>().enabled = true;
        }
        // Both shadow objects follow the stored flag. Any value other than 1 hides them.
        if (PlayerPrefs.GetInt("SHADOW") == 1)
        {
            SHADOW.SetActive(true);
            SHADOW2.SetActive(true);
        }
        else
        {
            SHADOW.SetActive(false);
            SHADOW2.SetActive(false);
        }
        GAME.LEAVES = PlayerPrefs.GetInt("LEAVES");
        GAME.MASTER_VOLUME = PlayerPrefs.GetFloat("MASTER_VOLUME");
        // Worked example: the stored default 0.1 times 10 gives a listener volume of 1.0, and a
        // stored 0.05 gives 0.5.
        AudioListener.volume = GAME.MASTER_VOLUME * 10f;
        GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE");
        // The TEXTURE key is used as the index of a Unity quality level, so the stored value must
        // be a valid index into the project's quality list. The default is 2.
        QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("TEXTURE"));
        SET_GRAPHICS_PROFILE(PlayerPrefs.GetInt("GRAPHICS_PROFILE"));
        // Scales the stored native size by the RESOLUTION percentage, multiplying before the
        // integer division so small percentages are not rounded to zero. For example, 1920×1080 at
        // 80 gives 1536×864, and a width of 1366 at 80 gives 109280/100, truncated to 1092. The
        // last argument asks for fullscreen.
        Screen.SetResolution(PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("RESOLUTION") / 100, PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("RESOLUTION") / 100, true);
        // FILTER values 0, 1 and 2 map to disabled, enabled and forced anisotropic filtering. Any
        // other value leaves Unity's current setting unchanged.
        if (PlayerPrefs.GetInt("FILTER") == 0)
        {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
        }
        if (PlayerPrefs.GetInt("FILTER") == 1)
        {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
        }
        if (PlayerPrefs.GetInt("FILTER") == 2)
        {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
        }
        if (PlayerPrefs.GetInt("NOISE") == 1)
        {
            CAMERA_1.GetComponent<UBSimplesNoisePE>().enabled = true;
            CAMERA_2.GetComponent<UBSimplesNoisePE>().enabled = true;
            CAMERA_3.GetComponent<UBSimplesNoisePE>().enabled = true;
        }
        // If a cup panel is already open, the menu is hidden again behind blur so the panel stays
        // on top.
        if (KUBOK_UI.activeInHierarchy == true)
        {
            MAIN_MENU_UI.SetActive(false);
            BLUR.enabled = true;
            BLUR2.enabled = true;
        }
        // In non-premium builds the rate prompt shows on entry while RATE_AFTER_GAME is 1.
        // CLOSE_SELNETO and OPEN_RATE_URL set it to 2, which stops it.
        if (PREMIUM_VERSION == false)
        {
            if (PlayerPrefs.GetInt("RATE_AFTER_GAME") == 1)
            {
                RATE_AFTER_GAME.SetActive(true);
                MAIN_MENU_UI.SetActive(false);
                BLUR.enabled = true;
                BLUR2.enabled = true;
            }
        }
        // Counts the pieces stored as 1. FRAME is turned on when the count reaches 24, so any 24
        // of the 25 pieces are enough. This block only ever shows FRAME and never hides it.
        puzzle_parts = 0;
        for (int i = 0; i < 25; i++)
        {
            if (PlayerPrefs.GetInt("PAZL_PART" + i) == 1)
            {
                puzzle_parts++;
                if (puzzle_parts == 24)
                {
                    FRAME.SetActive(true);
                }
            }
        }
        // CURRENT_MAP 1 selects the winter set: the winter button is shown and active, and the
        // summer button stays visible but cannot be clicked. Any other value, including the
        // default 0, selects summer and hides the winter button.
        if (PlayerPrefs.GetInt("CURRENT_MAP") == 1)
        {
            WINTER_LOAD_BUT.SetActive(true);
            SUMMER_LOAD_BUT.GetComponent<Button>().interactable = false;
            WINTER_LOAD_BUT.GetComponent<Button>().interactable = true;
            SUMMER_LOAD.SetActive(false);
            WINTER_LOAD.SetActive(true);
        }
        else
        {
            WINTER_LOAD_BUT.SetActive(false);
            SUMMER_LOAD_BUT.GetComponent<Button>().interactable = true;
            WINTER_LOAD_BUT.GetComponent<Button>().interactable = false;
            SUMMER_LOAD.SetActive(true);
            WINTER_LOAD.SetActive(false);
        }
    }

    /// <summary>
    /// Repeats the map-selection block from the end of OnEnable on demand, so the buttons and
    /// loading objects can be refreshed after CURRENT_MAP changes without rerunning the whole
    /// setup.
    /// </summary>
    public void CHGA()
    {
        if (PlayerPrefs.GetInt("CURRENT_MAP") == 1)
        {
            WINTER_LOAD_BUT.SetActive(true);
            SUMMER_LOAD_BUT.GetComponent<Button>().interactable = false;
            WINTER_LOAD_BUT.GetComponent<Button>().interactable = true;
            SUMMER_LOAD.SetActive(false);
            WINTER_LOAD.SetActive(true);
        }
        else
        {
            WINTER_LOAD_BUT.SetActive(false);
            SUMMER_LOAD_BUT.GetComponent<Button>().interactable = true;
            WINTER_LOAD_BUT.GetComponent<Button>().interactable = false;
            SUMMER_LOAD.SetActive(true);
            WINTER_LOAD.SetActive(false);
        }
    }

    /// <summary>
    /// Dismisses the cup panel, clears every season score a second time after APPLY_KUBOK has
    /// already done so, and restores the main menu without blur. It does not reopen the mode panel
    /// that CHECK_KUBOK may have hidden.
    /// </summary>
    public void CLOSE_KUBOK()
    {
        PARKING_MANAGER.SCORES_SEASON_1 = 0;
        PARKING_MANAGER.SCORES_SEASON_2 = 0;
        PARKING_MANAGER.SCORES_SEASON_3 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_1 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_2 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_3 = 0;
        RACING_MANAGER.SCORES_SEASON_1 = 0;
        RACING_MANAGER.SCORES_SEASON_2 = 0;
        RACING_MANAGER.SCORES_SEASON_3 = 0;
        RALLY_MANAGER.SCORES_SEASON_1 = 0;
        RALLY_MANAGER.SCORES_SEASON_2 = 0;
        RALLY_MANAGER.SCORES_SEASON_3 = 0;
        HILL_MANAGER.SCORES_SEASON_1 = 0;
        HILL_MANAGER.SCORES_SEASON_2 = 0;
        HILL_MANAGER.SCORES_SEASON_3 = 0;
        KUBOK_UI.SetActive(false);
        MAIN_MENU_UI.SetActive(true);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Maps a stored profile number to frame pacing. Profile 0 syncs to every second vertical blank
    /// (30 fps on a 60 Hz screen), profile 1 turns vSync off and targets 45 fps, and profile 2
    /// syncs to every blank. A target of -1 means the platform default. Any other number leaves
    /// both settings unchanged.
    /// </summary>
    private void SET_GRAPHICS_PROFILE(int profile)
    {
        if (profile == 0)
        {
            QualitySettings.vSyncCount = 2;
            Application.targetFrameRate = -1;
        }
        if (profile == 1)
        {
            QualitySettings.vSyncCount = 0;
            Application.targetFrameRate = 45;
        }
        if (profile == 2)
        {
            QualitySettings.vSyncCount = 1;
            Application.targetFrameRate = -1;
        }
    }

    /// <summary>
    /// Runs every frame. It reassigns the alpha material's texture each frame, so a change made to
    /// that material elsewhere while the menu is open lasts at most one frame, then it advances the
    /// camera timer.
    /// </summary>
    private void Update()
    {
        ZIL_ALPHA.mainTexture = ZIL_ALPHA_NORM;
        CAMERA_ANIM();
    }

    /// <summary>
    /// Closes the options panel back to the main menu. It is the inverse of OPEN_OPTIONS, including
    /// turning blur off.
    /// </summary>
    public void CLOSE_OPTIONS()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        OPTIONS.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Opens options over a blurred background. Blur being on also pauses the camera-swap timer
    /// while options are open.
    /// </summary>
    public void OPEN_OPTIONS()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        OPTIONS.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Returns from the new-career confirmation to the career menu without blur.
    /// </summary>
    public void CLOSE_NEW_CARRER()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CARRER_MENU.SetActive(true);
        NEW_CARRER.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Replaces the career menu with the new-career confirmation behind blur.
    /// </summary>
    public void OPEN_NEW_CARRER()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CARRER_MENU.SetActive(false);
        NEW_CARRER.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Keeps blur on and shows NEW_CARRER_UI. The career menu stays hidden, as OPEN_NEW_CARRER left
    /// it, until ACCEPT_NEW_CARRER2 runs.
    /// </summary>
    public void ACCEPT_NEW_CARRER()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        NEW_CARRER.SetActive(false);
        BLUR.enabled = true;
        BLUR2.enabled = true;
        NEW_CARRER_UI.SetActive(true);
    }

    /// <summary>
    /// Ends the new-career flow: it hides both new-career panels, clears blur and shows the career
    /// menu again.
    /// </summary>
    public void ACCEPT_NEW_CARRER2()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        NEW_CARRER.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
        NEW_CARRER_UI.SetActive(false);
        CARRER_MENU.SetActive(true);
    }

    /// <summary>
    /// Rebuilds the cup models, which also zeroes all season scores, before returning to the menu,
    /// so a cup won inside the panel is on display when the menu appears. It turns this object's
    /// AudioSource back on after OPEN_PARKING turned it off.
    /// </summary>
    public void CLOSE_PARKING()
    {
        APPLY_KUBOK();
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        PARKING_UI.SetActive(false);
        GetComponent<AudioSource>().enabled = true;
    }

    /// <summary>
    /// Mutes this object's own AudioSource while the parking panel is open and schedules the cup
    /// check. The click is played through PlayClipAtPoint on a temporary source, so it is still
    /// heard.
    /// </summary>
    public void OPEN_PARKING()
    {
        GetComponent<AudioSource>().enabled = false;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        PARKING_UI.SetActive(true);
        // The cup check runs one realtime second later. If the panel is closed within that second,
        // the check still runs and may open the cup panel over the menu.
        StartCoroutine(CHECK_KUBOK_LATER());
    }

    /// <summary>
    /// Traffic counterpart of OPEN_PARKING. CHECK_KUBOK hides TRAFFIC_UI itself when it awards a
    /// traffic cup.
    /// </summary>
    public void OPEN_TRAFFIC()
    {
        GetComponent<AudioSource>().enabled = false;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        TRAFFIC_UI.SetActive(true);
        StartCoroutine(CHECK_KUBOK_LATER());
    }

    /// <summary>
    /// Traffic counterpart of CLOSE_PARKING: it rebuilds the cups, returns to the menu and unmutes
    /// this object's audio.
    /// </summary>
    public void CLOSE_TRAFFIC()
    {
        APPLY_KUBOK();
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        TRAFFIC_UI.SetActive(false);
        GetComponent<AudioSource>().enabled = true;
    }

    /// <summary>
    /// Opens the CLOSED_VOSXOD panel in the same way as the other mode panels, muting audio and
    /// scheduling the cup check. No unlock test is made here.
    /// </summary>
    public void OPEN_VOSXOD()
    {
        GetComponent<AudioSource>().enabled = false;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        CLOSED_VOSXOD.SetActive(true);
        StartCoroutine(CHECK_KUBOK_LATER());
    }

    /// <summary>
    /// Closes CLOSED_VOSXOD, rebuilds the cups and restores the menu and its audio.
    /// </summary>
    public void CLOSE_VOSXOD()
    {
        APPLY_KUBOK();
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        CLOSED_VOSXOD.SetActive(false);
        GetComponent<AudioSource>().enabled = true;
    }

    /// <summary>
    /// Waits in unscaled time, so a time scale of 0 would not stall it, then runs the cup check
    /// once. Every mode panel starts its own copy, so opening panels quickly can queue several
    /// checks.
    /// </summary>
    private IEnumerator CHECK_KUBOK_LATER()
    {
        yield return new WaitForSecondsRealtime(1f);
        CHECK_KUBOK();
    }

    /// <summary>
    /// Returns from the career menu to the main menu and unmutes this object's audio. Unlike the
    /// mode panels, no cup rebuild happens here.
    /// </summary>
    public void CLOSE_CARRER()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        CARRER_MENU.SetActive(false);
        GetComponent<AudioSource>().enabled = true;
    }

    /// <summary>
    /// Opens the career menu with this object's audio muted. No cup check is scheduled.
    /// </summary>
    public void OPEN_CARRER()
    {
        GetComponent<AudioSource>().enabled = false;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        CARRER_MENU.SetActive(true);
    }

    /// <summary>
    /// Places CAMERA_3 at one of three fixed viewpoints chosen by prize_position. Positions 0 and 1
    /// look along +X, and position 2 looks along −X. Any other value leaves the camera where it is.
    /// </summary>
    private void CHECK_PRIZE_POS()
    {
        if (prize_position == 0)
        {
            CAMERA_3.transform.position = new Vector3(4.11f, 2.65f, 2.7f);
            CAMERA_3.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        }
        if (prize_position == 1)
        {
            CAMERA_3.transform.position = new Vector3(4.11f, 2.65f, -3.54f);
            CAMERA_3.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        }
        if (prize_position == 2)
        {
            CAMERA_3.transform.position = new Vector3(-3.85f, 2.65f, -3.29f);
            CAMERA_3.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
        }
    }

    /// <summary>
    /// Steps forward and wraps, so 2 becomes 0. For example, 0 → 1 → 2 → 0.
    /// </summary>
    public void NEXT_PRIZE()
    {
        prize_position++;
        if (prize_position > 2)
        {
            prize_position = 0;
        }
        CHECK_PRIZE_POS();
    }

    /// <summary>
    /// Steps back and wraps, so 0 becomes 2. For example, 0 → 2 → 1 → 0.
    /// </summary>
    public void PREV_PRIZE()
    {
        prize_position--;
        if (prize_position < 0)
        {
            prize_position = 2;
        }
        CHECK_PRIZE_POS();
    }

    /// <summary>
    /// Leaves the prize view for the addon menu, not the main menu. It turns both menu cameras back
    /// on and CAMERA_3 off, so CAMERA_ANIM can count again once the main menu returns.
    /// </summary>
    public void CLOSE_PRIZES()
    {
        prize_position = 0;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        PRIZES_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(true);
        CAMERA_1.SetActive(true);
        CAMERA_2.SetActive(true);
        CAMERA_3.SetActive(false);
    }

    /// <summary>
    /// Resets to the first viewpoint before switching cameras, so the prize view always opens at
    /// position 0. With CAMERA_3 active, CAMERA_ANIM stops counting.
    /// </summary>
    public void OPEN_PRIZES()
    {
        prize_position = 0;
        CHECK_PRIZE_POS();
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        PRIZES_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        CAMERA_1.SetActive(false);
        CAMERA_2.SetActive(false);
        CAMERA_3.SetActive(true);
    }

    /// <summary>
    /// Reports the welcome achievement at full progress only when a user is signed in, and ignores
    /// the report's result. It then reveals the main menu and prizes object that the first-launch
    /// path kept hidden.
    /// </summary>
    public void CLOSE_WELCOME()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_1", 100.0, delegate (bool success)
                {
                }
            );
        }
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        PRIZES.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        WELCOME_.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Plays the book-closing clip instead of the click and returns to the addon menu.
    /// </summary>
    public void CLOSE_HISTORY()
    {
        AudioSource.PlayClipAtPoint(CLOSE_BOOK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(true);
        HISTORY_UI.SetActive(false);
    }

    /// <summary>
    /// History opens without blur, but its own visibility check in CAMERA_ANIM still pauses the
    /// camera timer.
    /// </summary>
    public void OPEN_HISTORY()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(false);
        HISTORY_UI.SetActive(true);
    }

    /// <summary>
    /// Shows the gallery prompt over blur, with both menus hidden.
    /// </summary>
    public void OPEN_GALLERY()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(false);
        GALLERY.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Closes the prompt back to the addon menu, then asks a native Android plugin to open the
    /// gallery.
    /// </summary>
    public void OPEN_GALLERY_()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(true);
        GALLERY.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
        // These calls go through Unity's Android JNI bridge, so they need an Android player. The
        // plugin's static openCameraGallery receives the current activity and false.
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaClass unityBinder = new AndroidJavaClass("com.gs.launchgallery.UnityBinder");
        unityBinder.CallStatic("openCameraGallery", new object[]
        {
            unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"),
            false
        });
    }

    /// <summary>
    /// Closes the gallery prompt back to the addon menu without launching anything.
    /// </summary>
    public void CLOSE_GALLERY_()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(true);
        GALLERY.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Swaps the main menu for the addon menu without blur.
    /// </summary>
    public void OPEN_ADDON_MENU()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(true);
    }

    /// <summary>
    /// Swaps the addon menu back for the main menu.
    /// </summary>
    public void CLOSE_ADDON_MENU()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
    }

    /// <summary>
    /// Shows the quit confirmation behind blur, with both menus hidden.
    /// </summary>
    public void QUIT()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(false);
        QUIT_GAME.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Exits through Application.Quit, which has no effect in the Unity editor. The click may be
    /// cut off when the process ends.
    /// </summary>
    public void QUIT_YES()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        Application.Quit();
    }

    /// <summary>
    /// Cancels quitting and returns to the main menu. The addon menu stays hidden even if the
    /// dialog was opened from it.
    /// </summary>
    public void QUIT_NO()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        QUIT_GAME.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Opens racing if parking medal slot 20 is below 4. Otherwise it opens the locked notice.
    /// RACING_MANAGER_ is only activated on the unlocked path.
    /// </summary>
    public void OPEN_RACING()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);

        // Same unlock test as in OnEnable. With the first-launch default of 4 in every medal slot,
        // racing stays locked.
        if (PlayerPrefs.GetInt("PARKING_MEDAL20") < 4)
        {
            RACING_MANAGER_.SetActive(true);
            GetComponent<AudioSource>().enabled = false;
            AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
            MAIN_MENU_UI.SetActive(false);
            RACING_UI.SetActive(true);
            StartCoroutine(CHECK_KUBOK_LATER());
        }
        else
        {
            CLOSED_RACING.SetActive(true);
        }
        // Blur turns on in both cases, behind the racing panel or behind the locked notice.
        // CLOSE_RACING and CLOSE_CLOSE_RACING each turn it off again.
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Closes racing: it rebuilds the cups, which zeroes every season score, shows the menu,
    /// unmutes audio and clears the blur that OPEN_RACING set.
    /// </summary>
    public void CLOSE_RACING()
    {
        APPLY_KUBOK();
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        RACING_UI.SetActive(false);
        GetComponent<AudioSource>().enabled = true;
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Rally counterpart of OPEN_RACING. The unlock needs TRAFFIC20 to equal exactly 2, and the
    /// unlocked path activates RALLY_MANAGER_ and schedules the cup check.
    /// </summary>
    public void OPEN_RALLY()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);

        if (PlayerPrefs.GetInt("TRAFFIC20") == 2)
        {
            RALLY_MANAGER_.SetActive(true);
            GetComponent<AudioSource>().enabled = false;
            AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
            MAIN_MENU_UI.SetActive(false);
            RALLY_UI.SetActive(true);
            StartCoroutine(CHECK_KUBOK_LATER());
        }
        else
        {
            CLOSED_RALLY.SetActive(true);
        }
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Closes rally in the same way CLOSE_RACING closes racing.
    /// </summary>
    public void CLOSE_RALLY()
    {
        APPLY_KUBOK();
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        RALLY_UI.SetActive(false);
        GetComponent<AudioSource>().enabled = true;
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Dismisses the racing locked notice back to the main menu and clears blur.
    /// </summary>
    public void CLOSE_CLOSE_RACING()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        CLOSED_RACING.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Dismisses the rally locked notice back to the main menu and clears blur.
    /// </summary>
    public void CLOSE_CLOSE_RALLY()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        CLOSED_RALLY.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Opens the rate panel from either menu, hiding both, with blur.
    /// </summary>
    public void OPEN_RATE()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        ADDON_MENU_UI.SetActive(false);
        MAIN_MENU_UI.SetActive(false);
        RATE.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Closes the rate panel without touching RATE_AFTER_GAME, so a pending post-game prompt keeps
    /// appearing on later menu entries.
    /// </summary>
    public void CLOSE_RATE()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        RATE.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Shows the other-games panel behind blur. Only the addon menu is hidden here.
    /// </summary>
    public void OPEN_SELNETO()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        ADDON_MENU_UI.SetActive(false);
        ANOTHER_GAMES.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Shows the no-ads offer behind blur, hiding both menus.
    /// </summary>
    public void OPEN_NO_ADS()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        NO_ADS.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Shows the share prompt behind blur, hiding both menus.
    /// </summary>
    public void OPEN_FB_()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        FACE_BOOK.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Closes the prompt back to the main menu first, then opens the share link through
    /// SHARE_FACEBOOK.
    /// </summary>
    public void OPEN_FB_URL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        FACE_BOOK.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
        ADDON_MENU_UI.SetActive(false);
        SHARE_FACEBOOK();
    }

    /// <summary>
    /// Closes the share prompt without sharing.
    /// </summary>
    public void CLOSE_FB_()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        FACE_BOOK.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Shows the VK share prompt behind blur, hiding both menus.
    /// </summary>
    public void OPEN_VK_()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(false);
        VK.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Closes the prompt, opens the VK share page, and reports its achievement only when signed in.
    /// The report runs as soon as the page is opened and does not depend on whether anything is
    /// actually posted.
    /// </summary>
    public void OPEN_VK_URL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        VK.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
        SHARE_VK();
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_2", 100.0, delegate (bool success)
                {
                }
            );
        }
    }

    /// <summary>
    /// Closes the VK prompt without sharing.
    /// </summary>
    public void CLOSE_VK_()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        VK.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Opens a fixed store page. The current panel stays open.
    /// </summary>
    public void OPEN_CARTOON_URL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.AB.RCDHDSE");
    }

    /// <summary>
    /// Opens a different fixed store page, also without closing any panel.
    /// </summary>
    public void OPEN_RALLY_URL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.AB.DRD");
    }

    /// <summary>
    /// Closes the no-ads panel back to the main menu, then opens the store page for the premium
    /// build.
    /// </summary>
    public void OPEN_NO_ADS_URL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        NO_ADS.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.AB.RCDZILPE");
    }

    /// <summary>
    /// Closes the no-ads panel without opening the store.
    /// </summary>
    public void CLOSE_NO_ADS_URL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        NO_ADS.SetActive(false);
        ADDON_MENU_UI.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Dismissing the other-games panel also closes the post-game rate prompt and stores value 2
    /// for it, so the prompt no longer appears, whichever of the two panels was showing.
    /// </summary>
    public void CLOSE_SELNETO()
    {
        PlayerPrefs.SetInt("RATE_AFTER_GAME", 2);
        RATE_AFTER_GAME.SetActive(false);
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        ADDON_MENU_UI.SetActive(false);
        MAIN_MENU_UI.SetActive(true);
        ANOTHER_GAMES.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Opens the game's own store page after closing both rate panels and returning to the main
    /// menu.
    /// </summary>
    public void OPEN_RATE_URL()
    {
        PlayerPrefs.SetInt("RATE_AFTER_GAME", 2);
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        RATE_AFTER_GAME.SetActive(false);
        ADDON_MENU_UI.SetActive(false);
        MAIN_MENU_UI.SetActive(true);
        RATE.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.AB.RCDZIL");
    }

    /// <summary>
    /// Returns to the addon menu and opens the developer's store listing. RATE_AFTER_GAME is not
    /// touched.
    /// </summary>
    public void OPEN_SELNETO_URL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        ADDON_MENU_UI.SetActive(true);
        ANOTHER_GAMES.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
        Application.OpenURL("https://play.google.com/store/apps/developer?id=GallaLor");
    }

    /// <summary>
    /// Swaps between the two menu cameras after idle time. The timer only grows while the main menu
    /// is visible and no history panel, prize camera or blur is active, but the threshold test runs
    /// every frame, so a value already past 14 triggers a swap even while paused. Each swap toggles
    /// both Camera and ScreenFader2 and shows only the active camera's effect object.
    /// </summary>
    private void CAMERA_ANIM()
    {
        // A paused frame adds nothing but does not reset the count. At 60 frames per second of
        // uninterrupted idle time, about 840 frames pass between swaps.
        if (!HISTORY_UI.activeInHierarchy && !CAMERA_3.activeInHierarchy && !BLUR.enabled && !BLUR2.enabled && MAIN_MENU_UI.activeInHierarchy)
        {
            change_camera_animation += Time.deltaTime;
        }
        // current_camera moves 0 → 1 → 0. Only one of the two branches below matches after the
        // wrap, and the timer returns to 0 whichever camera becomes active.
        if (change_camera_animation > 14f)
        {
            current_camera++;
            if (current_camera > 1)
            {
                current_camera = 0;
            }
            if (current_camera == 1)
            {
                CAMERA_2_EFFECT.SetActive(true);
                CAMERA_1_EFFECT.SetActive(false);
                CAMERA_1.GetComponent<Camera>().enabled = false;
                CAMERA_1.GetComponent<ScreenFader2>().enabled = false;
                CAMERA_2.GetComponent<Camera>().enabled = true;
                CAMERA_2.GetComponent<ScreenFader2>().enabled = true;
            }
            if (current_camera == 0)
            {
                CAMERA_1_EFFECT.SetActive(true);
                CAMERA_2_EFFECT.SetActive(false);
                CAMERA_2.GetComponent<Camera>().enabled = false;
                CAMERA_2.GetComponent<ScreenFader2>().enabled = false;
                CAMERA_1.GetComponent<Camera>().enabled = true;
                CAMERA_1.GetComponent<ScreenFader2>().enabled = true;
            }
            change_camera_animation = 0f;
        }
    }

    /// <summary>
    /// Tests the season scores in a fixed order: parking, rally, racing, hill, then traffic,
    /// seasons 1 to 3 within each, and bronze, silver, gold within a season. The first branch whose
    /// threshold and stored tier both match awards that cup, saves it, opens the cup panel, reports
    /// an achievement when signed in, calls APPLY_KUBOK and returns. Because APPLY_KUBOK zeroes
    /// every score, a single call never awards more than one cup.
    /// </summary>
    private void CHECK_KUBOK()
    {
        // Parking season 1 bronze: needs a score above 99 and a stored tier of 0. The tier codes
        // run 0 none, 3 bronze, 2 silver, 1 gold, and APPLY_KUBOK maps the same numbers to
        // prefabs. The single & evaluates both operands, so PlayerPrefs is read even when the
        // score test fails, with the same result as &&.
        if (PARKING_MANAGER.SCORES_SEASON_1 > 99 & PlayerPrefs.GetInt("PARKING_SEASON_1") == 0)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            // The new tier is saved before the panel appears, so the award is kept even if the app
            // closes while the panel is showing.
            PlayerPrefs.SetInt("PARKING_SEASON_1", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ПАРКОВКА и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 PARKING MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_3", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            // Trace: a score of 215 with tier 0 stops here and wins bronze only, because
            // APPLY_KUBOK then zeroes the score. Silver needs a later check in which the score
            // again passes 159 while the tier reads 3.
            APPLY_KUBOK();
            return;

        }
        // Silver is reachable only from a stored bronze (3) and needs a score of at least 160. A
        // score high enough for silver with tier 0 is still caught by the bronze branch above
        // first.
        if (PARKING_MANAGER.SCORES_SEASON_1 > 159 & PlayerPrefs.GetInt("PARKING_SEASON_1") == 3)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_1", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ПАРКОВКА и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 PARKING MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_4", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Gold needs tier 2 and a score of at least 210, so each season's cups are won one step at
        // a time across separate checks.
        if (PARKING_MANAGER.SCORES_SEASON_1 > 209 & PlayerPrefs.GetInt("PARKING_SEASON_1") == 2)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_1", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ПАРКОВКА и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 PARKING MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_5", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Season 2 is tested only after every season 1 branch has failed. If season 1 holds 120
        // and season 2 holds 130, both with tier 0, season 1 gets bronze and APPLY_KUBOK zeroes
        // season 2's 130, so season 2 gets no cup from that check.
        if (PARKING_MANAGER.SCORES_SEASON_2 > 99 & PlayerPrefs.GetInt("PARKING_SEASON_2") == 0)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_2", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ПАРКОВКА и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 PARKING MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_6", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Same silver rule for parking season 2: tier 3 and a score above 159.
        if (PARKING_MANAGER.SCORES_SEASON_2 > 159 & PlayerPrefs.GetInt("PARKING_SEASON_2") == 3)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_2", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ПАРКОВКА и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 PARKING MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_7", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Parking season 2 gold: tier 2 and a score above 209.
        if (PARKING_MANAGER.SCORES_SEASON_2 > 209 & PlayerPrefs.GetInt("PARKING_SEASON_2") == 2)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_2", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ПАРКОВКА и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 PARKING MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_8", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Parking season 3 follows the same thresholds of 100, 160 and 210. Like the other parking
        // branches, it hides both the main menu and the parking panel before showing the cup.
        if (PARKING_MANAGER.SCORES_SEASON_3 > 99 & PlayerPrefs.GetInt("PARKING_SEASON_3") == 0)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_3", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ПАРКОВКА и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 PARKING MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_9", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Parking season 3 silver from a stored bronze.
        if (PARKING_MANAGER.SCORES_SEASON_3 > 159 & PlayerPrefs.GetInt("PARKING_SEASON_3") == 3)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_3", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ПАРКОВКА и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 PARKING MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_10", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Last parking branch. When none of the nine parking branches match, testing moves on to
        // rally.
        if (PARKING_MANAGER.SCORES_SEASON_3 > 209 & PlayerPrefs.GetInt("PARKING_SEASON_3") == 2)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_3", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ПАРКОВКА и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 PARKING MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_11", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;
        }
        // Rally uses the same thresholds as parking but hides no other panel, so the cup panel
        // opens over whatever is showing, such as the rally panel from OPEN_RALLY.
        if (RALLY_MANAGER.SCORES_SEASON_1 > 99 & PlayerPrefs.GetInt("RALLY_SEASON_1") == 0)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_1", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима РАЛЛИ и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 RALLY MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_30", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Rally season 1 silver from tier 3 with a score of at least 160.
        if (RALLY_MANAGER.SCORES_SEASON_1 > 159 & PlayerPrefs.GetInt("RALLY_SEASON_1") == 3)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_1", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима РАЛЛИ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 RALLY MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_31", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Rally season 1 gold from tier 2 with a score of at least 210.
        if (RALLY_MANAGER.SCORES_SEASON_1 > 209 & PlayerPrefs.GetInt("RALLY_SEASON_1") == 2)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_1", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима РАЛЛИ и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 RALLY MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_32", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Rally season 2 starts from tier 0, checked only after every rally season 1 branch has
        // failed.
        if (RALLY_MANAGER.SCORES_SEASON_2 > 99 & PlayerPrefs.GetInt("RALLY_SEASON_2") == 0)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_2", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима РАЛЛИ и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 RALLY MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_33", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Rally season 2 silver.
        if (RALLY_MANAGER.SCORES_SEASON_2 > 159 & PlayerPrefs.GetInt("RALLY_SEASON_2") == 3)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_2", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима РАЛЛИ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 RALLY MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_34", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Rally season 2 gold.
        if (RALLY_MANAGER.SCORES_SEASON_2 > 209 & PlayerPrefs.GetInt("RALLY_SEASON_2") == 2)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_2", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима РАЛЛИ и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 RALLY MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_35", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Rally season 3 bronze, following the same pattern.
        if (RALLY_MANAGER.SCORES_SEASON_3 > 99 & PlayerPrefs.GetInt("RALLY_SEASON_3") == 0)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_3", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима РАЛЛИ и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 RALLY MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_36", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Rally season 3 silver.
        if (RALLY_MANAGER.SCORES_SEASON_3 > 159 & PlayerPrefs.GetInt("RALLY_SEASON_3") == 3)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_3", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима РАЛЛИ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 RALLY MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_37", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Last rally branch, gold for season 3. After it, racing is tested.
        if (RALLY_MANAGER.SCORES_SEASON_3 > 209 & PlayerPrefs.GetInt("RALLY_SEASON_3") == 2)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_3", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима РАЛЛИ и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 RALLY MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_38", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;
        }
        // Racing uses the same 100, 160 and 210 thresholds and, like rally, leaves the current
        // panels visible under the cup panel.
        if (RACING_MANAGER.SCORES_SEASON_1 > 99 & PlayerPrefs.GetInt("RACING_SEASON_1") == 0)
        {
            PlayerPrefs.SetInt("RACING_SEASON_1", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ЧЕМПИОНАТ и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 RACING MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_21", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Racing season 1 silver from a stored bronze.
        if (RACING_MANAGER.SCORES_SEASON_1 > 159 & PlayerPrefs.GetInt("RACING_SEASON_1") == 3)
        {
            PlayerPrefs.SetInt("RACING_SEASON_1", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ЧЕМПИОНАТ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 RACING MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_22", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Racing season 1 gold from a stored silver.
        if (RACING_MANAGER.SCORES_SEASON_1 > 209 & PlayerPrefs.GetInt("RACING_SEASON_1") == 2)
        {
            PlayerPrefs.SetInt("RACING_SEASON_1", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ЧЕМПИОНАТ и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 RACING MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_23", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Racing season 2 bronze, reached only when no racing season 1 branch matched.
        if (RACING_MANAGER.SCORES_SEASON_2 > 99 & PlayerPrefs.GetInt("RACING_SEASON_2") == 0)
        {
            PlayerPrefs.SetInt("RACING_SEASON_2", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ЧЕМПИОНАТ и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 RACING MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_24", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Racing season 2 silver.
        if (RACING_MANAGER.SCORES_SEASON_2 > 159 & PlayerPrefs.GetInt("RACING_SEASON_2") == 3)
        {
            PlayerPrefs.SetInt("RACING_SEASON_2", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ЧЕМПИОНАТ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 RACING MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_25", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Racing season 2 gold.
        if (RACING_MANAGER.SCORES_SEASON_2 > 209 & PlayerPrefs.GetInt("RACING_SEASON_2") == 2)
        {
            PlayerPrefs.SetInt("RACING_SEASON_2", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ЧЕМПИОНАТ и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 RACING MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_26", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Racing season 3 bronze.
        if (RACING_MANAGER.SCORES_SEASON_3 > 99 & PlayerPrefs.GetInt("RACING_SEASON_3") == 0)
        {
            PlayerPrefs.SetInt("RACING_SEASON_3", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ЧЕМПИОНАТ и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 RACING MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_27", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Racing season 3 silver.
        if (RACING_MANAGER.SCORES_SEASON_3 > 159 & PlayerPrefs.GetInt("RACING_SEASON_3") == 3)
        {
            PlayerPrefs.SetInt("RACING_SEASON_3", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ЧЕМПИОНАТ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 RACING MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_28", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Last racing branch. Hill is tested next.
        if (RACING_MANAGER.SCORES_SEASON_3 > 209 & PlayerPrefs.GetInt("RACING_SEASON_3") == 2)
        {
            PlayerPrefs.SetInt("RACING_SEASON_3", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ЧЕМПИОНАТ и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 RACING MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_29", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Hill thresholds are 10 points higher than the other modes: above 109, 169 and 219, so
        // 110, 170 and 220 at least. Its tiers are stored under HILL_SEASON keys and shown through
        // the VOSXOD_KUBOK markers. The text calls the mode climbing.
        if (HILL_MANAGER.SCORES_SEASON_1 > 109 & PlayerPrefs.GetInt("HILL_SEASON_1") == 0)
        {
            PlayerPrefs.SetInt("HILL_SEASON_1", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ВОСХОЖДЕНИЕ и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 CLIMBING MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_39", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Hill season 1 silver needs at least 170 with tier 3.
        if (HILL_MANAGER.SCORES_SEASON_1 > 169 & PlayerPrefs.GetInt("HILL_SEASON_1") == 3)
        {
            PlayerPrefs.SetInt("HILL_SEASON_1", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ВОСХОЖДЕНИЕ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 CLIMBING MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_40", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Hill season 1 gold needs at least 220 with tier 2.
        if (HILL_MANAGER.SCORES_SEASON_1 > 219 & PlayerPrefs.GetInt("HILL_SEASON_1") == 2)
        {
            PlayerPrefs.SetInt("HILL_SEASON_1", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ВОСХОЖДЕНИЕ и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 CLIMBING MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_41", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Hill season 2 bronze, again above 109.
        if (HILL_MANAGER.SCORES_SEASON_2 > 109 & PlayerPrefs.GetInt("HILL_SEASON_2") == 0)
        {
            PlayerPrefs.SetInt("HILL_SEASON_2", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ВОСХОЖДЕНИЕ и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 CLIMBING MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_42", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Hill season 2 silver.
        if (HILL_MANAGER.SCORES_SEASON_2 > 169 & PlayerPrefs.GetInt("HILL_SEASON_2") == 3)
        {
            PlayerPrefs.SetInt("HILL_SEASON_2", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ВОСХОЖДЕНИЕ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 CLIMBING MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_43", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Hill season 2 gold.
        if (HILL_MANAGER.SCORES_SEASON_2 > 219 & PlayerPrefs.GetInt("HILL_SEASON_2") == 2)
        {
            PlayerPrefs.SetInt("HILL_SEASON_2", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ВОСХОЖДЕНИЕ и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 CLIMBING MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_44", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Hill season 3 bronze.
        if (HILL_MANAGER.SCORES_SEASON_3 > 109 & PlayerPrefs.GetInt("HILL_SEASON_3") == 0)
        {
            PlayerPrefs.SetInt("HILL_SEASON_3", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ВОСХОЖДЕНИЕ и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 CLIMBING MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_45", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Hill season 3 silver.
        if (HILL_MANAGER.SCORES_SEASON_3 > 169 & PlayerPrefs.GetInt("HILL_SEASON_3") == 3)
        {
            PlayerPrefs.SetInt("HILL_SEASON_3", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ВОСХОЖДЕНИЕ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 CLIMBING MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_46", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Last hill branch. Traffic is tested last of all modes, so a traffic score is only
        // checked when no other mode has a cup due.
        if (HILL_MANAGER.SCORES_SEASON_3 > 219 & PlayerPrefs.GetInt("HILL_SEASON_3") == 2)
        {
            PlayerPrefs.SetInt("HILL_SEASON_3", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ВОСХОЖДЕНИЕ и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 CLIMBING MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_47", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Traffic hides the main menu and traffic panel like parking does, with the usual
        // thresholds of 100, 160 and 210.
        if (TRAFFIC_MANAGER.SCORES_SEASON_1 > 99 & PlayerPrefs.GetInt("TRAFFIC_SEASON_1") == 0)
        {
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);
            PlayerPrefs.SetInt("TRAFFIC_SEASON_1", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ТРАФИК и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 TRAFFIC MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_12", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Traffic season 1 silver from tier 3.
        if (TRAFFIC_MANAGER.SCORES_SEASON_1 > 159 & PlayerPrefs.GetInt("TRAFFIC_SEASON_1") == 3)
        {
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);
            PlayerPrefs.SetInt("TRAFFIC_SEASON_1", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ТРАФИК и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 TRAFFIC MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_13", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Traffic season 1 gold from tier 2.
        if (TRAFFIC_MANAGER.SCORES_SEASON_1 > 209 & PlayerPrefs.GetInt("TRAFFIC_SEASON_1") == 2)
        {
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);
            PlayerPrefs.SetInt("TRAFFIC_SEASON_1", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ТРАФИК и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 1 TRAFFIC MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_14", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // In the season 2 and 3 traffic branches the tier is saved before the panels are hidden.
        // Everything happens within the same call, so the visible result is the same as in season
        // 1.
        if (TRAFFIC_MANAGER.SCORES_SEASON_2 > 99 & PlayerPrefs.GetInt("TRAFFIC_SEASON_2") == 0)
        {
            PlayerPrefs.SetInt("TRAFFIC_SEASON_2", 3);
            PlayerPrefs.Save();
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ТРАФИК и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 TRAFFIC MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_15", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Traffic season 2 silver.
        if (TRAFFIC_MANAGER.SCORES_SEASON_2 > 159 & PlayerPrefs.GetInt("TRAFFIC_SEASON_2") == 3)
        {
            PlayerPrefs.SetInt("TRAFFIC_SEASON_2", 2);
            PlayerPrefs.Save();
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ТРАФИК и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 TRAFFIC MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_16", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Traffic season 2 gold.
        if (TRAFFIC_MANAGER.SCORES_SEASON_2 > 209 & PlayerPrefs.GetInt("TRAFFIC_SEASON_2") == 2)
        {
            PlayerPrefs.SetInt("TRAFFIC_SEASON_2", 1);
            PlayerPrefs.Save();
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ТРАФИК и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 2 TRAFFIC MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_17", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Traffic season 3 bronze.
        if (TRAFFIC_MANAGER.SCORES_SEASON_3 > 99 & PlayerPrefs.GetInt("TRAFFIC_SEASON_3") == 0)
        {
            PlayerPrefs.SetInt("TRAFFIC_SEASON_3", 3);
            PlayerPrefs.Save();
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ТРАФИК и выиграли БРОНЗОВЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 TRAFFIC MODE and won the BRONZE CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_18", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Traffic season 3 silver.
        if (TRAFFIC_MANAGER.SCORES_SEASON_3 > 159 & PlayerPrefs.GetInt("TRAFFIC_SEASON_3") == 3)
        {
            PlayerPrefs.SetInt("TRAFFIC_SEASON_3", 2);
            PlayerPrefs.Save();
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ТРАФИК и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 TRAFFIC MODE and won the SILVER CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_19", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;

        }
        // Final branch. If it fails too, the method returns without touching any panel and, unlike
        // every awarding branch, leaves all season scores as they were.
        if (TRAFFIC_MANAGER.SCORES_SEASON_3 > 209 & PlayerPrefs.GetInt("TRAFFIC_SEASON_3") == 2)
        {
            PlayerPrefs.SetInt("TRAFFIC_SEASON_3", 1);
            PlayerPrefs.Save();
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ТРАФИК и выиграли ЗОЛОТОЙ КУБОК! ";
            }
            else
            {
                KUBOK_TEXT.text = "You completed the test of the season 3 TRAFFIC MODE and won the GOLD CUP!";
            }
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_20", 100.0, delegate (bool success)
                    {
                    }
                );
            }
            APPLY_KUBOK();
            return;
        }
    }

    /// <summary>
    /// Brings the trophy shelf in line with the stored tiers. It clears the five modes' season
    /// scores, destroys the cups spawned earlier, then for each of the 15 mode-and-season keys
    /// hides the marker and spawns the matching prefab. It is called at scene start, when a mode
    /// panel closes and after each award, so it must produce the same shelf however often it runs.
    /// </summary>
    private void APPLY_KUBOK()
    {
        // All five modes are cleared here, hill included, so an awarded score cannot award again.
        PARKING_MANAGER.SCORES_SEASON_1 = 0;
        PARKING_MANAGER.SCORES_SEASON_2 = 0;
        PARKING_MANAGER.SCORES_SEASON_3 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_1 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_2 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_3 = 0;
        RACING_MANAGER.SCORES_SEASON_1 = 0;
        RACING_MANAGER.SCORES_SEASON_2 = 0;
        RACING_MANAGER.SCORES_SEASON_3 = 0;
        RALLY_MANAGER.SCORES_SEASON_1 = 0;
        RALLY_MANAGER.SCORES_SEASON_2 = 0;
        RALLY_MANAGER.SCORES_SEASON_3 = 0;
        HILL_MANAGER.SCORES_SEASON_1 = 0;
        HILL_MANAGER.SCORES_SEASON_2 = 0;
        HILL_MANAGER.SCORES_SEASON_3 = 0;
        // Unity's Destroy takes effect at the end of the frame, but FindGameObjectsWithTag runs
        // before any new cup exists, so the instances created below are not in this list and
        // survive the call.
        foreach (GameObject kubok in GameObject.FindGameObjectsWithTag("KUBOK"))
        {
            Destroy(kubok);
        }
        // Parking seasons 1 to 3 use PARKING_KUBOK indexes 0 to 2. Tier 3, 2 or 1 hides the marker
        // and spawns bronze, silver or gold at its world position and rotation. Tier 0, or any
        // other value, leaves the marker as it is. A marker hidden here is never shown again by
        // this method.
        if (PlayerPrefs.GetInt("PARKING_SEASON_1") == 3)
        {
            PARKING_KUBOK[0].SetActive(false);
            // Instantiate with a position and rotation but no parent puts the cup at the scene
            // root, copying the marker's world pose rather than following it.
            Instantiate(BRONZE_KUBOK_PREFAB, PARKING_KUBOK[0].transform.position, PARKING_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_1") == 2)
        {
            PARKING_KUBOK[0].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, PARKING_KUBOK[0].transform.position, PARKING_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_1") == 1)
        {
            PARKING_KUBOK[0].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, PARKING_KUBOK[0].transform.position, PARKING_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_2") == 3)
        {
            PARKING_KUBOK[1].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, PARKING_KUBOK[1].transform.position, PARKING_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_2") == 2)
        {
            PARKING_KUBOK[1].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, PARKING_KUBOK[1].transform.position, PARKING_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_2") == 1)
        {
            PARKING_KUBOK[1].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, PARKING_KUBOK[1].transform.position, PARKING_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_3") == 3)
        {
            PARKING_KUBOK[2].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, PARKING_KUBOK[2].transform.position, PARKING_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_3") == 2)
        {
            PARKING_KUBOK[2].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, PARKING_KUBOK[2].transform.position, PARKING_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_3") == 1)
        {
            PARKING_KUBOK[2].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, PARKING_KUBOK[2].transform.position, PARKING_KUBOK[2].transform.rotation);
        }
        // Rally tiers fill RALLY_KUBOK indexes 0 to 2 by the same tier-to-prefab mapping.
        if (PlayerPrefs.GetInt("RALLY_SEASON_1") == 3)
        {
            RALLY_KUBOK[0].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, RALLY_KUBOK[0].transform.position, RALLY_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_1") == 2)
        {
            RALLY_KUBOK[0].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, RALLY_KUBOK[0].transform.position, RALLY_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_1") == 1)
        {
            RALLY_KUBOK[0].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, RALLY_KUBOK[0].transform.position, RALLY_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_2") == 3)
        {
            RALLY_KUBOK[1].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, RALLY_KUBOK[1].transform.position, RALLY_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_2") == 2)
        {
            RALLY_KUBOK[1].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, RALLY_KUBOK[1].transform.position, RALLY_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_2") == 1)
        {
            RALLY_KUBOK[1].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, RALLY_KUBOK[1].transform.position, RALLY_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_3") == 3)
        {
            RALLY_KUBOK[2].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, RALLY_KUBOK[2].transform.position, RALLY_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_3") == 2)
        {
            RALLY_KUBOK[2].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, RALLY_KUBOK[2].transform.position, RALLY_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_3") == 1)
        {
            RALLY_KUBOK[2].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, RALLY_KUBOK[2].transform.position, RALLY_KUBOK[2].transform.rotation);
        }
        // Racing tiers fill RACING_KUBOK indexes 0 to 2 in the same way.
        if (PlayerPrefs.GetInt("RACING_SEASON_1") == 3)
        {
            RACING_KUBOK[0].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, RACING_KUBOK[0].transform.position, RACING_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_1") == 2)
        {
            RACING_KUBOK[0].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, RACING_KUBOK[0].transform.position, RACING_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_1") == 1)
        {
            RACING_KUBOK[0].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, RACING_KUBOK[0].transform.position, RACING_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_2") == 3)
        {
            RACING_KUBOK[1].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, RACING_KUBOK[1].transform.position, RACING_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_2") == 2)
        {
            RACING_KUBOK[1].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, RACING_KUBOK[1].transform.position, RACING_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_2") == 1)
        {
            RACING_KUBOK[1].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, RACING_KUBOK[1].transform.position, RACING_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_3") == 3)
        {
            RACING_KUBOK[2].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, RACING_KUBOK[2].transform.position, RACING_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_3") == 2)
        {
            RACING_KUBOK[2].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, RACING_KUBOK[2].transform.position, RACING_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_3") == 1)
        {
            RACING_KUBOK[2].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, RACING_KUBOK[2].transform.position, RACING_KUBOK[2].transform.rotation);
        }
        // The HILL_SEASON keys drive the VOSXOD_KUBOK markers. This is the only mode whose stored
        // keys and marker array have different names.
        if (PlayerPrefs.GetInt("HILL_SEASON_1") == 3)
        {
            VOSXOD_KUBOK[0].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, VOSXOD_KUBOK[0].transform.position, VOSXOD_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_1") == 2)
        {
            VOSXOD_KUBOK[0].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, VOSXOD_KUBOK[0].transform.position, VOSXOD_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_1") == 1)
        {
            VOSXOD_KUBOK[0].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, VOSXOD_KUBOK[0].transform.position, VOSXOD_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_2") == 3)
        {
            VOSXOD_KUBOK[1].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, VOSXOD_KUBOK[1].transform.position, VOSXOD_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_2") == 2)
        {
            VOSXOD_KUBOK[1].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, VOSXOD_KUBOK[1].transform.position, VOSXOD_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_2") == 1)
        {
            VOSXOD_KUBOK[1].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, VOSXOD_KUBOK[1].transform.position, VOSXOD_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_3") == 3)
        {
            VOSXOD_KUBOK[2].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, VOSXOD_KUBOK[2].transform.position, VOSXOD_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_3") == 2)
        {
            VOSXOD_KUBOK[2].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, VOSXOD_KUBOK[2].transform.position, VOSXOD_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_3") == 1)
        {
            VOSXOD_KUBOK[2].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, VOSXOD_KUBOK[2].transform.position, VOSXOD_KUBOK[2].transform.rotation);
        }
        // Traffic tiers fill TRAFFIC_KUBOK indexes 0 to 2. After this group all 15 keys have been
        // read, and at most one cup exists per marker because the three tier values for a key
        // cannot match at once.
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_1") == 3)
        {
            TRAFFIC_KUBOK[0].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, TRAFFIC_KUBOK[0].transform.position, TRAFFIC_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_1") == 2)
        {
            TRAFFIC_KUBOK[0].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, TRAFFIC_KUBOK[0].transform.position, TRAFFIC_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_1") == 1)
        {
            TRAFFIC_KUBOK[0].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, TRAFFIC_KUBOK[0].transform.position, TRAFFIC_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_2") == 3)
        {
            TRAFFIC_KUBOK[1].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, TRAFFIC_KUBOK[1].transform.position, TRAFFIC_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_2") == 2)
        {
            TRAFFIC_KUBOK[1].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, TRAFFIC_KUBOK[1].transform.position, TRAFFIC_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_2") == 1)
        {
            TRAFFIC_KUBOK[1].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, TRAFFIC_KUBOK[1].transform.position, TRAFFIC_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_3") == 3)
        {
            TRAFFIC_KUBOK[2].SetActive(false);
            Instantiate(BRONZE_KUBOK_PREFAB, TRAFFIC_KUBOK[2].transform.position, TRAFFIC_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_3") == 2)
        {
            TRAFFIC_KUBOK[2].SetActive(false);
            Instantiate(SILVER_KUBOK_PREFAB, TRAFFIC_KUBOK[2].transform.position, TRAFFIC_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_3") == 1)
        {
            TRAFFIC_KUBOK[2].SetActive(false);
            Instantiate(GOLD_KUBOK_PREFAB, TRAFFIC_KUBOK[2].transform.position, TRAFFIC_KUBOK[2].transform.rotation);
        }
    }
}
