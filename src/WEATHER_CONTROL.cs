/*
 * Runs the driving scene's environment and truck state: a random weather cycle (clear, cloudy,
 * rain, snow) driven by a countdown timer, a temperature that drifts toward a weather- and
 * hour-based target, and dirt, rain and wash layers whose alphas are pushed into shared materials.
 * Awake first applies saved upgrades, paint, skins, rust and dirt from PlayerPrefs and static GAME
 * values, then resets the weather to clear and calls TEMPERATURE_CONTROL(true). Update does a few
 * things every frame and throttles the rest with Time.frameCount modulo checks, so most intervals
 * count frames, not seconds. State is shared with other scripts through statics such as
 * WEATHER_STATUS, CURRENT_TEMPERATURE, WATER_LEVEL_, IN_OFFROAD and CHANGE_TYPE_RUST, and public
 * methods re-apply parts of the Awake setup on demand.
 */
using UnityEngine;
using UnityEngine.UI;

public class WEATHER_CONTROL : MonoBehaviour {
    /// <summary>
    /// The alpha material's mainTexture is ZIL_ALPHA_NORM for skins below 20 and one of the five
    /// ZIL_ALPHA_SKIN3D textures for skins 20 to 24.
    /// </summary>
    public Material ZIL_ALPHA;
    public Texture ZIL_ALPHA_NORM;
    public Texture ZIL_ALPHA_SKIN3D_1;
    public Texture ZIL_ALPHA_SKIN3D_2;
    public Texture ZIL_ALPHA_SKIN3D_3;
    public Texture ZIL_ALPHA_SKIN3D_4;
    public Texture ZIL_ALPHA_SKIN3D_5;
    /// <summary>
    /// Five extra skin models; SHOW_SKINS leaves at most one of them active, the one matching skin
    /// 20 to 24.
    /// </summary>
    public GameObject SKIN_3D_OBJ1;
    public GameObject SKIN_3D_OBJ2;
    public GameObject SKIN_3D_OBJ3;
    public GameObject SKIN_3D_OBJ4;
    public GameObject SKIN_3D_OBJ5;
    /// <summary>
    /// Both fluid objects are active only while washer fluid plays and Dvorniki.SWITCH is off;
    /// Update turns them off in every other frame.
    /// </summary>
    public GameObject WATER_FLUID;
    public GameObject WATER_FLUID2;
    public AudioSource COLLIDERS_AUDIO;
    /// <summary>
    /// Indexed in Awake by the saved "HORN" value, so the array needs an entry for every value that
    /// can be stored.
    /// </summary>
    public AudioClip[] HORNS;
    /// <summary>
    /// Holds currentGear + 1, so the controller's gear 0 is displayed as "1".
    /// </summary>
    private int gear_number;
    public Text GEAR;
    /// <summary>
    /// Drive-mode badge: hidden when UPG_ITEM1 is not owned, otherwise its sprite is PP_FULL or
    /// PP_RWD to match the current drive type.
    /// </summary>
    public GameObject PP;
    /// <summary>
    /// A 0 or 1 roll used only to thin out rain picks when GAME.RAIN_ is 0.
    /// </summary>
    private int coin;
    public Sprite PP_FULL;
    public Sprite PP_RWD;
    /// <summary>
    /// Flipped by CHANGE_PP; after a flip, false selects AWD with the PP_FULL sprite and true
    /// selects RWD with the PP_RWD sprite.
    /// </summary>
    private bool FULL_PRIVOD;
    /// <summary>
    /// Rerolled in the range 0 to 199 each frame of heavy rain; only a roll of 1 changes the rain's
    /// sideways velocity, so about one frame in 200.
    /// </summary>
    private float rain_velocity_rnd;
    /// <summary>
    /// Sideways (z) speed given to rain particles, an integer roll from -17 to 16 stored as a
    /// float.
    /// </summary>
    private float rain_velocity;
    public GameObject AIR_BALLONS;
    /// <summary>
    /// LENS_ is put on the sun during rain or snow picks and LENS for clear or cloudy picks and at
    /// Awake.
    /// </summary>
    public Flare LENS_;
    public Flare LENS;
    public Light SUN_LIGHT;
    public GameObject XP_WINDOW_UP;
    /// <summary>
    /// Terrain height sampled before each lightning bolt is placed; the bolt goes 22 units above
    /// it.
    /// </summary>
    private float y_terr;
    public GameObject THUNDER_BOLT;
    public Material FOG_MATERIAL;
    public GameObject PLAYER;
    public GameObject UI_BUTTONS;
    public GameObject Brake_button;
    public AudioSource RAIN_;
    public AudioClip RAIN_INSIDE;
    public AudioClip RAIN_OUTSIDE;
    public GameObject WAT_LEVEL_UI;
    public GameObject WAT_LEVEL_UI2;
    /// <summary>
    /// Wheel spray emitters. Indexes 0 to 3 are enabled in heavy rain for every body, and pairs
    /// 4–5, 6–7 or 8–9 are added for GAME.KUZOV_SELECT 2, 3 or 4, so ten entries are needed when
    /// that value is 4.
    /// </summary>
    public GameObject[] WATER_WHEEL;
    //Мелочёвка//
    public GameObject MIRROR;
    /// <summary>
    /// Offroad flag read here: 1 enables offroad dirt build-up and suppresses wheel spray in rain.
    /// Awake resets it to 0.
    /// </summary>
    public static int IN_OFFROAD;
    /// <summary>
    /// Water state: 1 shows the warning UI, 2 is handled once in Update (engine off, second UI) and
    /// then set to -1; 0 and -1 hide the warning.
    /// </summary>
    public static int WATER_LEVEL_;
    public Material RUST_KUZOV;
    public Texture RUST_TEX1;
    public Texture RUST_TEX2;
    public Texture RUST_TEX3;
    /// <summary>
    /// The dirt materials use alpha as the dirt amount and an equal RGB grey taken from DIRT_COLOR.
    /// </summary>
    public Material DIRT_MAT_KUZOV;
    public Material DIRT_MAT_ZIL;
    public Material MAT_ZIL;
    public Material DIRT_MAT_WHEEL;
    public Texture NORM_WHEEL;
    public Texture SNOW_WHEEL;
    public Texture NORM_KUZOV;
    public Texture SNOW_KUZOV;
    public Texture NORM_PRICEP;
    public Texture SNOW_PRICEP;
    public Material DIRT_MAT_TANKER;
    /// <summary>
    /// Paint material: Awake sets its color and "_ReflectColor" from the saved RGBA and its "_Cube"
    /// texture from GAME.POLIROVKA_TYPE.
    /// </summary>
    public Material ZIL_COLOR;
    /// <summary>
    /// Skin overlay material; an alpha of 0 in its color together with a null texture hides the
    /// skin when the saved skin is -1.
    /// </summary>
    public Material ZIL_SKIN;
    public Texture SKIN_01;
    public Texture SKIN_02;
    public Texture SKIN_03;
    public Texture SKIN_04;
    public Texture SKIN_05;
    public Texture SKIN_06;
    public Texture SKIN_07;
    public Texture SKIN_08;
    public Texture SKIN_09;
    public Texture SKIN_10;
    public Texture SKIN1_01;
    public Texture SKIN1_02;
    public Texture SKIN1_03;
    public Texture SKIN1_04;
    public Texture SKIN1_05;
    public Texture SKIN1_06;
    public Texture SKIN1_07;
    public Texture SKIN1_08;
    public Texture SKIN1_09;
    public Texture SKIN1_10;
    public Texture SKIN3D_1;
    public Texture SKIN3D_2;
    public Texture SKIN3D_3;
    public Texture SKIN3D_4;
    public Texture SKIN3D_5;
    public Texture STANDART_TEXTURE;
    public Texture GLOSS;
    public Texture METTALIC;
    public Texture CHROME;
    /// <summary>
    /// Saved paint components; PlayerPrefs.GetFloat returns 0 for a missing key, so an unsaved
    /// paint gives transparent black.
    /// </summary>
    private float R;
    private float G;
    private float B;
    private float A;
    /// <summary>
    /// Grey shade of the dirt, kept roughly between 0.5 and 1: mud at speed darkens it toward 0.5,
    /// offroad driving outside mud lightens it back toward 1.
    /// </summary>
    private float DIRT_COLOR;
    public GameObject RAIN_GLS1;
    public GameObject RAIN_GLS2;
    public Image SLEEP_IMG;
    public Image BENZIN_IMG;
    /// <summary>
    /// Glass overlay materials whose alphas come from dirt_steklo_alpha, norm_steklo_alpha,
    /// rain_steklo_alpha and rain_steklo_alpha2 respectively (DIRT, NORM, RAIN, RAIN2).
    /// </summary>
    public Material STEKLO_DIRT;
    public Material STEKLO_NORM;
    public Material STEKLO_RAIN;
    public Material STEKLO_RAIN2;
    public Texture SNOW_STEKLO;
    public Texture SUMMER_STEKLO;
    public GameObject THUNDER;
    /// <summary>
    /// 1 while a lightning flash is fading; it blocks a new strike until the light has faded below
    /// 0.1.
    /// </summary>
    private int THUNDER_active;
    /// <summary>
    /// Accumulator for the next thunder strike: it grows every 50 frames of rain and a strike needs
    /// it above 90, after which it is reset to 0.
    /// </summary>
    private float THUNDER_RND;
    public AudioClip THUDNER_SND;
    public Sprite CLEAR_IMG;
    public Sprite RAIN_IMG;
    public Sprite SNOW_IMG;
    public Sprite CLOUD_IMG;
    public GameObject IMAGE_UI;
    /// <summary>
    /// Countdown to the next weather roll. The roll happens only when it equals exactly 0, which is
    /// why the timer is snapped to 0 once it drops below 0.2.
    /// </summary>
    private float WEATHER_TIMER;
    /// <summary>
    /// Roll taken each frame while the timer is 0; only the value 1 starts a weather change.
    /// </summary>
    private int WEATHER_RANDOM;
    /// <summary>
    /// Chosen weather: 0 and 3 are clear, 1 and 2 cloudy, 4 rain on a normal map or snow on a snow
    /// map.
    /// </summary>
    private int WEATHER_SELECT;
    private int FOG_RND;
    /// <summary>
    /// 1 only while rain is running; set by pick 4 on a non-snow map and cleared when the rain has
    /// faded out or another weather is picked.
    /// </summary>
    private int RAIN_ENABLE;
    private int FOG_ENABLE;
    private float FOG_POWER;
    private float RAIN_POWER;
    public GameObject SKY;
    public GameObject RAIN_FX;
    public GameObject SNOW_FX;
    public GameObject SNOW_FX2;
    public GameObject DAY_AMBIENT;
    public GameObject NIGHT_AMBIENT;
    public GameObject NIGHT_AMBIENT_;
    /// <summary>
    /// One of "CLEAR", "CLOUDS", "RAIN" or "SNOW"; TEMPERATURE_CONTROL picks its target range from
    /// this value.
    /// </summary>
    public static string WEATHER_STATUS;
    public Text WEATHER_TEXT;
    public Text TIME_TEXT;
    public Text PLAYER_MONEY;
    public Text PLAYER_BENZIN;
    private int show_map_text;
    private float show_map_float;
    /// <summary>
    /// Alphas for the glass layers, each pushed into its STEKLO material; several are capped by the
    /// checks that change them rather than by a clamp.
    /// </summary>
    private float dirt_steklo_alpha;
    private float rain_steklo_alpha2;
    private float rain_steklo_alpha;
    private float norm_steklo_alpha;
    public GameObject PLAYER_XP;
    public GameObject PLAYER_XP2;
    public Text PLAYER_XP_TEXT;
    /// <summary>
    /// Seconds since the scene started, counted only up to 1; the night ambient check runs once
    /// when it passes 0.5.
    /// </summary>
    private float since_start;
    /// <summary>
    /// Set after a rain or snow pick so the next pick is limited to 0–3 (no rain twice in a row)
    /// unless GAME.RAIN_ is 2.
    /// </summary>
    private bool after_rain;
    /// <summary>
    /// Each array needs at least 11 objects: ITEM_0 to ITEM_10 control STATIC_[0..10] and ITEM_11
    /// to ITEM_21 control DYNAMIC_[0..10], shown when the saved value is 2.
    /// </summary>
    public GameObject[] STATIC_;
    public GameObject[] DYNAMIC_;
    /// <summary>
    /// Last skin index read from the "CURRENT_SKIN" pref; -1 means no skin.
    /// </summary>
    private int current_skin;
    
    /// <summary>
    /// Set elsewhere to request a new rust texture; Update consumes it on its next 400-frame tick
    /// and clears it.
    /// </summary>
    public static bool CHANGE_TYPE_RUST;
    public Text TEMPER_TEXT;
    /// <summary>
    /// Temperature the current value drifts toward; it is rerolled on each call, so it wanders
    /// within its band.
    /// </summary>
    private int TARGET_TEMPERATURE;
    /// <summary>
    /// Displayed temperature in whole degrees, shared as a static and moved by 1 or 2 per
    /// TEMPERATURE_CONTROL call.
    /// </summary>
    public static int CURRENT_TEMPERATURE;
    private float TEMP_CHANGE;

    public AudioClip AMBIENT_SNOW;
    public AudioClip NIGHT_FOREST;
    public AudioClip NIGHT_FOREST_SNOW;

    /// <summary>
    /// Sets or steps the temperature. With START true it jumps straight to a random value for the
    /// current hour band; every call then rolls a target from the weather and hour table, steps
    /// CURRENT_TEMPERATURE toward it and refreshes the HUD text and color. Awake calls it with
    /// true, Update with false every 3600 frames.
    /// </summary>
    public void TEMPERATURE_CONTROL (bool START)
    {
        // Normal maps use positive ranges and a "+" prefix; snow maps use negative ranges and
        // print the number with its own minus sign.
        if (!MAP_CHANGER.CURRENT_MAP_SNOW)
        {
            //  NORM//
            if (START)
            {
                //ПОЛНОЧЬ
                if (TOD_Time.GAME_HOUR > 0 & TOD_Time.GAME_HOUR < 7)
                {
                    // Random.Range with int arguments excludes its maximum, so this yields 7 to
                    // 14.
                    CURRENT_TEMPERATURE = UnityEngine.Random.Range(7, 15);
                }

                //УТРО
                if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
                {
                    CURRENT_TEMPERATURE = UnityEngine.Random.Range(15, 23);
                }

                //ПОЛДЕНЬ
                if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 18)
                {
                    CURRENT_TEMPERATURE = UnityEngine.Random.Range(20, 33);
                }

                //ВЕЧЕР
                if (TOD_Time.GAME_HOUR > 17)
                {
                    CURRENT_TEMPERATURE = UnityEngine.Random.Range(12, 18);
                }

                //ОБНОВЛЕНИЕ ХУД//
                if (CURRENT_TEMPERATURE < 27)
                {
                    TEMPER_TEXT.color = new Color(1, 1, 1);
                }
                else
                {
                    TEMPER_TEXT.color = new Color(1, 1, 0);
                }

                TEMPER_TEXT.text = "+" + CURRENT_TEMPERATURE;
            }
            //ФРЕЙМ//
            //ВЫБОР ТЕМПЕРАТУРЫ//
            //----------------------------//
            //ПОГОДА СОВПАДАЕТ С ВРЕМЕНЕМ//
            if (WEATHER_STATUS == "CLEAR")
            {
                //ПОЛНОЧЬ
                if (TOD_Time.GAME_HOUR > 0 & TOD_Time.GAME_HOUR < 7)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(7, 15);
                }

                //УТРО
                if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(15, 23);
                }

                //ПОЛДЕНЬ
                if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 18)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(20, 33);
                }

                //ВЕЧЕР
                if (TOD_Time.GAME_HOUR > 17)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(12, 18);
                }
            }

            //--------------------// 
            //ПОГОДА С ОБЛАКАМИ//

            if (WEATHER_STATUS == "CLOUDS")
            {
                //ПОЛНОЧЬ
                if (TOD_Time.GAME_HOUR > 0 & TOD_Time.GAME_HOUR < 7)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(3, 10);
                }

                //УТРО
                if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(10, 18);
                }

                //ПОЛДЕНЬ
                if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 18)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(18, 24);
                }

                //ВЕЧЕР
                if (TOD_Time.GAME_HOUR > 17)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(11, 16);
                }
            }

            //--------------------//
            //ПОГОДА С ДОЖДЕМ//

            if (WEATHER_STATUS == "RAIN")
            {
                //ПОЛНОЧЬ
                if (TOD_Time.GAME_HOUR > 0 & TOD_Time.GAME_HOUR < 7)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(3, 8);
                }

                //УТРО
                if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(8, 15);
                }

                //ПОЛДЕНЬ
                if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 18)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(15, 19);
                }

                //ВЕЧЕР
                if (TOD_Time.GAME_HOUR > 17)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(6, 12);
                }
            }
            //--------------------//

            if (CURRENT_TEMPERATURE < TARGET_TEMPERATURE)
            {
                // Steps by 1 or 2. The second check reads the already-changed value, so from 19
                // with target 20 a +2 gives 21 and the same call then subtracts 1 or 2, ending at
                // 20 or 19.
                CURRENT_TEMPERATURE += UnityEngine.Random.Range(1, 3);
            }

            if (CURRENT_TEMPERATURE > TARGET_TEMPERATURE)
            {
                CURRENT_TEMPERATURE -= UnityEngine.Random.Range(1, 3);
            }

            if (CURRENT_TEMPERATURE < 27)
            {
                TEMPER_TEXT.color = new Color(1, 1, 1);
            }
            else
            {
                TEMPER_TEXT.color = new Color(1, 1, 0);
            }

            TEMPER_TEXT.text = "+" + CURRENT_TEMPERATURE;
        }

        else
        {
            //ЗИМА//
            //------//
            ///////////
            if (START)
            {
                //ПОЛНОЧЬ
                if (TOD_Time.GAME_HOUR > 0 & TOD_Time.GAME_HOUR < 7)
                {
                    CURRENT_TEMPERATURE = UnityEngine.Random.Range(-30, -42);
                }

                //УТРО
                if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
                {
                    CURRENT_TEMPERATURE = UnityEngine.Random.Range(-35, -22);
                }

                //ПОЛДЕНЬ
                if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 18)
                {
                    CURRENT_TEMPERATURE = UnityEngine.Random.Range(-22, -13);
                }

                //ВЕЧЕР
                if (TOD_Time.GAME_HOUR > 17)
                {
                    CURRENT_TEMPERATURE = UnityEngine.Random.Range(-20, -30);
                }

                //ОБНОВЛЕНИЕ ХУД//
                if (CURRENT_TEMPERATURE > -26)
                {
                    TEMPER_TEXT.color = new Color(1, 1, 1);
                }
                else
                {
                    TEMPER_TEXT.color = new Color(1, 1, 0);
                }

                // Negative numbers already carry their minus sign, so no prefix is added here.
                TEMPER_TEXT.text = "" + CURRENT_TEMPERATURE;
            }
            //ФРЕЙМ//
            //ВЫБОР ТЕМПЕРАТУРЫ//
            //----------------------------//
            //ПОГОДА СОВПАДАЕТ С ВРЕМЕНЕМ//
            if (WEATHER_STATUS == "CLEAR")
            {
                //ПОЛНОЧЬ
                if (TOD_Time.GAME_HOUR > 0 & TOD_Time.GAME_HOUR < 7)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(-30, -42);
                }

                //УТРО
                if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(-30, -22);
                }

                //ПОЛДЕНЬ
                if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 18)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(-22, -13);
                }

                //ВЕЧЕР
                if (TOD_Time.GAME_HOUR > 17)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(-20, -30);
                }
            }

            //--------------------// 
            //ПОГОДА С ОБЛАКАМИ//

            if (WEATHER_STATUS == "CLOUDS")
            {
                //ПОЛНОЧЬ
                if (TOD_Time.GAME_HOUR > 0 & TOD_Time.GAME_HOUR < 7)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(-15, -38);
                }

                //УТРО
                if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(-25, -15);
                }

                //ПОЛДЕНЬ
                if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 18)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(-15, -5);
                }

                //ВЕЧЕР
                if (TOD_Time.GAME_HOUR > 17)
                {
                    TARGET_TEMPERATURE = UnityEngine.Random.Range(-15, -25);
                }
            }
            //--------------------//

            if (CURRENT_TEMPERATURE < TARGET_TEMPERATURE)
            {
                // Same 1-or-2 step toward the target as on normal maps, with the second check
                // reading the updated value.
                CURRENT_TEMPERATURE += UnityEngine.Random.Range(1, 3);
            }

            if (CURRENT_TEMPERATURE > TARGET_TEMPERATURE)
            {
                CURRENT_TEMPERATURE -= UnityEngine.Random.Range(1, 3);
            }

            //ОБНОВЛЕНИЕ ХУД//
            if (CURRENT_TEMPERATURE > -26)
            {
                TEMPER_TEXT.color = new Color(1, 1, 1);
            }
            else
            {
                TEMPER_TEXT.color = new Color(1, 1, 0);
            }

            TEMPER_TEXT.text = "" + CURRENT_TEMPERATURE;
        }
    }

    /// <summary>
    /// Applies the skin whose index is in SKIN_.ID: 0–9 use SKIN_01–SKIN_10, 10–19 use
    /// SKIN1_01–SKIN1_10, 20–24 use SKIN3D_1–SKIN3D_5 plus their alpha texture and one extra model.
    /// </summary>
    public void SHOW_SKINS ()
    {
        // All five extra models are hidden first, so any index outside 20–24 ends with none shown.
        SKIN_3D_OBJ1.SetActive(false);
        SKIN_3D_OBJ2.SetActive(false);
        SKIN_3D_OBJ3.SetActive(false);
        SKIN_3D_OBJ4.SetActive(false);
        SKIN_3D_OBJ5.SetActive(false);

        // Every 2D skin also resets the material color to opaque white, undoing the transparent
        // color used for "no skin".
        if (SKIN_.ID == 0)
        {
            ZIL_SKIN.mainTexture = SKIN_01;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 1)
        {
            ZIL_SKIN.mainTexture = SKIN_02;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 2)
        {
            ZIL_SKIN.mainTexture = SKIN_03;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 3)
        {
            ZIL_SKIN.mainTexture = SKIN_04;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 4)
        {
            ZIL_SKIN.mainTexture = SKIN_05;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 5)
        {
            ZIL_SKIN.mainTexture = SKIN_06;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 6)
        {
            ZIL_SKIN.mainTexture = SKIN_07;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 7)
        {
            ZIL_SKIN.mainTexture = SKIN_08;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 8)
        {
            ZIL_SKIN.mainTexture = SKIN_09;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 9)
        {
            ZIL_SKIN.mainTexture = SKIN_10;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 10)
        {
            ZIL_SKIN.mainTexture = SKIN1_01;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 11)
        {
            ZIL_SKIN.mainTexture = SKIN1_02;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 12)
        {
            ZIL_SKIN.mainTexture = SKIN1_03;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 13)
        {
            ZIL_SKIN.mainTexture = SKIN1_04;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 14)
        {
            ZIL_SKIN.mainTexture = SKIN1_05;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 15)
        {
            ZIL_SKIN.mainTexture = SKIN1_06;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 16)
        {
            ZIL_SKIN.mainTexture = SKIN1_07;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 17)
        {
            ZIL_SKIN.mainTexture = SKIN1_08;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 18)
        {
            ZIL_SKIN.mainTexture = SKIN1_09;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (SKIN_.ID == 19)
        {
            ZIL_SKIN.mainTexture = SKIN1_10;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        // Every index below 20, including negatives, uses the normal alpha texture; the five
        // checks below replace it for 3D skins.
        if (SKIN_.ID < 20)
        {
            ZIL_ALPHA.mainTexture = ZIL_ALPHA_NORM;
        }

        if (SKIN_.ID == 20)
        {
            ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_1;

        }

        if (SKIN_.ID == 21)
        {
            ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_2;

        }

        if (SKIN_.ID == 22)
        {
             ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_3;

        }

        if (SKIN_.ID == 23)
        {
            ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_4;

        }

        if (SKIN_.ID == 24)
        {
            ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_5;

        }

        // Each 3D skin enables its own model and explicitly disables the other four.
        if (SKIN_.ID == 20)
        {
            ZIL_SKIN.mainTexture = SKIN3D_1;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
            SKIN_3D_OBJ1.SetActive(true);
            SKIN_3D_OBJ2.SetActive(false);
            SKIN_3D_OBJ3.SetActive(false);
            SKIN_3D_OBJ4.SetActive(false);
            SKIN_3D_OBJ5.SetActive(false);
        }

        if (SKIN_.ID == 21)
        {
            ZIL_SKIN.mainTexture = SKIN3D_2;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
            SKIN_3D_OBJ1.SetActive(false);
            SKIN_3D_OBJ2.SetActive(true);
            SKIN_3D_OBJ3.SetActive(false);
            SKIN_3D_OBJ4.SetActive(false);
            SKIN_3D_OBJ5.SetActive(false);
        }

        if (SKIN_.ID == 22)
        {
            ZIL_SKIN.mainTexture = SKIN3D_3;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
            SKIN_3D_OBJ1.SetActive(false);
            SKIN_3D_OBJ2.SetActive(false);
            SKIN_3D_OBJ3.SetActive(true);
            SKIN_3D_OBJ4.SetActive(false);
            SKIN_3D_OBJ5.SetActive(false);
        }

        if (SKIN_.ID == 23)
        {
            ZIL_SKIN.mainTexture = SKIN3D_4;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
            SKIN_3D_OBJ1.SetActive(false);
            SKIN_3D_OBJ2.SetActive(false);
            SKIN_3D_OBJ3.SetActive(false);
            SKIN_3D_OBJ4.SetActive(true);
            SKIN_3D_OBJ5.SetActive(false);
        }

        if (SKIN_.ID == 24)
        {
            ZIL_SKIN.mainTexture = SKIN3D_5;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
            SKIN_3D_OBJ1.SetActive(false);
            SKIN_3D_OBJ2.SetActive(false);
            SKIN_3D_OBJ3.SetActive(false);
            SKIN_3D_OBJ4.SetActive(false);
            SKIN_3D_OBJ5.SetActive(true);
        }
    }

    /// <summary>
    /// Applies the saved skin at start-up; it mirrors SHOW_SKINS but reads the index from
    /// PlayerPrefs and also handles -1.
    /// </summary>
    public void APPLY_SKINS ()
    {
        // A missing "CURRENT_SKIN" key reads as 0, so a fresh save gets SKIN_01.
        current_skin = PlayerPrefs.GetInt("CURRENT_SKIN");

        // -1 removes the texture and makes the color fully transparent, hiding the overlay.
        if (current_skin == -1)
        {
            ZIL_SKIN.mainTexture = null;
            ZIL_SKIN.color = new Color(0, 0, 0, 0);
        }

        if (current_skin == 0)
        {
            ZIL_SKIN.mainTexture = SKIN_01;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 1)
        {
            ZIL_SKIN.mainTexture = SKIN_02;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 2)
        {
            ZIL_SKIN.mainTexture = SKIN_03;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 3)
        {
            ZIL_SKIN.mainTexture = SKIN_04;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 4)
        {
            ZIL_SKIN.mainTexture = SKIN_05;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 5)
        {
            ZIL_SKIN.mainTexture = SKIN_06;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 6)
        {
            ZIL_SKIN.mainTexture = SKIN_07;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 7)
        {
            ZIL_SKIN.mainTexture = SKIN_08;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 8)
        {
            ZIL_SKIN.mainTexture = SKIN_09;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 9)
        {
            ZIL_SKIN.mainTexture = SKIN_10;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 10)
        {
            ZIL_SKIN.mainTexture = SKIN1_01;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 11)
        {
            ZIL_SKIN.mainTexture = SKIN1_02;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 12)
        {
            ZIL_SKIN.mainTexture = SKIN1_03;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 13)
        {
            ZIL_SKIN.mainTexture = SKIN1_04;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 14)
        {
            ZIL_SKIN.mainTexture = SKIN1_05;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 15)
        {
            ZIL_SKIN.mainTexture = SKIN1_06;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 16)
        {
            ZIL_SKIN.mainTexture = SKIN1_07;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 17)
        {
            ZIL_SKIN.mainTexture = SKIN1_08;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 18)
        {
            ZIL_SKIN.mainTexture = SKIN1_09;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        if (current_skin == 19)
        {
            ZIL_SKIN.mainTexture = SKIN1_10;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
        }

        // Unlike SHOW_SKINS, only the matching model is switched on; the other four keep whatever
        // active state they already had.
        if (current_skin == 20)
        {
            ZIL_SKIN.mainTexture = SKIN3D_1;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
            SKIN_3D_OBJ1.SetActive(true);
        }

        if (current_skin == 21)
        {
            ZIL_SKIN.mainTexture = SKIN3D_2;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
            SKIN_3D_OBJ2.SetActive(true);
        }

        if (current_skin == 22)
        {
            ZIL_SKIN.mainTexture = SKIN3D_3;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
            SKIN_3D_OBJ3.SetActive(true);
        }

        if (current_skin == 23)
        {
            ZIL_SKIN.mainTexture = SKIN3D_4;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
            SKIN_3D_OBJ4.SetActive(true);
        }

        if (current_skin == 24)
        {
            ZIL_SKIN.mainTexture = SKIN3D_5;
            ZIL_SKIN.color = new Color(1, 1, 1, 1);
            SKIN_3D_OBJ5.SetActive(true);
        }

        // -1 also falls into this branch, so a hidden skin still gets the normal alpha texture.
        if (current_skin < 20)
        {
            ZIL_ALPHA.mainTexture = ZIL_ALPHA_NORM;
        }

        if (current_skin == 20)
        {
            ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_1;

        }

        if (current_skin == 21)
        {
            ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_2;

        }

        if (current_skin == 22)
        {
            ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_3;

        }

        if (current_skin == 23)
        {
            ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_4;

        }

        if (current_skin == 24)
        {
            ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_5;

        }
    }

    /// <summary>
    /// Rust opacity is GAME.RUST_LEVEL rounded to three decimals, for example 0.12345 becomes
    /// round(123.45) = 123, then 0.123.
    /// </summary>
    public void UPDATE_RUST ()
    {
       RUST_KUZOV.color = new Color(1, 1, 1, Mathf.Round(GAME.RUST_LEVEL * 1000) / 1000);
    }

    /// <summary>
    /// Re-applies all saved upgrades to the player car and statics: drive type, engine torque,
    /// brake force, steering help, top speed, wheel type, fuel tank size and the visible add-on
    /// items.
    /// </summary>
    public void UPDATE_WHEELS ()
    {
        // Upgrade flags are copied into static fields of other classes, which read them from
        // there.
        RADIO_.MP3_FUNCTION = PlayerPrefs.GetInt("UPG_ITEM10");
        DAMAGE_SYSTEM.FARA_ = PlayerPrefs.GetInt("UPG_ITEM4");
        DAMAGE_SYSTEM.PRISADKA_ = PlayerPrefs.GetInt("UPG_ITEM6");
        PEREGREV.peregrev_UPD = PlayerPrefs.GetInt("UPG_ITEM8");
        GAME.BENZIN_DOUBLEBAK = PlayerPrefs.GetInt("UPG_ITEM9");
        GAME.ANTIRADAR_ = PlayerPrefs.GetInt("UPG_ITEM11");

        // The owned drive upgrade selects AWD; the sprite set here is overwritten with PP_FULL
        // further down.
        if (PlayerPrefs.GetInt("UPG_ITEM1") == 1)
        {
            PP.GetComponent<Image>().sprite = PP_RWD;
            PP.SetActive(true);
            PLAYER.gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = RCC_CarControllerV3.WheelType.AWD;
        }
        else
        {
            PLAYER.gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = RCC_CarControllerV3.WheelType.RWD;
            PP.SetActive(false);
        }

        // Levels 0–4 map to 6000–8000 torque in steps of 500; any other stored value leaves the
        // torque unchanged.
        if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 0) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = 6000f; }
        if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 1) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = 6500f; }
        if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 2) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = 7000f; }
        if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 3) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = 7500f; }
        if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 4) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = 8000f; }


        // Brake force rises from 5000 at level 0 to 25000 at level 4.
        if (PlayerPrefs.GetInt("BRAKE_LEVEL") == 0) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().brake = 5000; }
        if (PlayerPrefs.GetInt("BRAKE_LEVEL") == 1) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().brake = 8000; }
        if (PlayerPrefs.GetInt("BRAKE_LEVEL") == 2) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().brake = 10000; }
        if (PlayerPrefs.GetInt("BRAKE_LEVEL") == 3) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().brake = 15000; }
        if (PlayerPrefs.GetInt("BRAKE_LEVEL") == 4) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().brake = 25000; }

        // Level 0 turns the steering helper off; levels 1–4 turn it on with strength 0.1, 0.3, 0.5
        // and 0.7.
        if (PlayerPrefs.GetInt("CONTROL_LEVEL") == 0) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steeringHelper = false; }
        if (PlayerPrefs.GetInt("CONTROL_LEVEL") == 1) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steeringHelper = true; PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steerHelperStrength = 0.1f; }
        if (PlayerPrefs.GetInt("CONTROL_LEVEL") == 2) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steeringHelper = true; PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steerHelperStrength = 0.3f; }
        if (PlayerPrefs.GetInt("CONTROL_LEVEL") == 3) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steeringHelper = true; PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steerHelperStrength = 0.5f; }
        if (PlayerPrefs.GetInt("CONTROL_LEVEL") == 4) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steeringHelper = true; PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steerHelperStrength = 0.7f; }

        // Aero level sets the base top speed: 65, 70, 80, 90 or 100.
        if (PlayerPrefs.GetInt("AERO_LEVEL") == 0) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 65; }
        if (PlayerPrefs.GetInt("AERO_LEVEL") == 1) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 70; }
        if (PlayerPrefs.GetInt("AERO_LEVEL") == 2) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 80; }
        if (PlayerPrefs.GetInt("AERO_LEVEL") == 3) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 90; }
        if (PlayerPrefs.GetInt("AERO_LEVEL") == 4) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 100; }

        //ДИСКИ//

        if (PlayerPrefs.GetInt("WHEELS_TYPE") == 1)
        {
            // Wheel type 1 subtracts 20 from the aero top speed and type 2 adds 20; this relies on
            // the aero lines above having just set the base value.
            PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed - 20;
        }

        if (PlayerPrefs.GetInt("WHEELS_TYPE") == 2)
        {
            PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed + 20;
        }

        // The double-tank upgrade doubles fuel capacity from 175 to 350.
        if (GAME.BENZIN_DOUBLEBAK == 1)
        {
            GAME.BENZIN_ALL = 350;
        }
        else
        {
            GAME.BENZIN_ALL = 175;
        }

        GAME.ANTIRADAR_ = PlayerPrefs.GetInt("UPG_ITEM11");

        // When the drive upgrade is owned the badge ends this method showing PP_FULL with AWD.
        if (PlayerPrefs.GetInt("UPG_ITEM1") == 1)
        {
            PLAYER.gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = RCC_CarControllerV3.WheelType.AWD;
            PP.GetComponent<Image>().sprite = PP_FULL;
        }


        GAME.RAMA_ = PlayerPrefs.GetInt("UPG_ITEM2");

        // Top speed is recomputed from the aero level before the wheel offset is applied again, so
        // the offset counts once: aero 2 with wheel type 1 gives 80 − 20 = 60.
        if (PlayerPrefs.GetInt("AERO_LEVEL") == 0) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 65; }
        if (PlayerPrefs.GetInt("AERO_LEVEL") == 1) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 70; }
        if (PlayerPrefs.GetInt("AERO_LEVEL") == 2) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 80; }
        if (PlayerPrefs.GetInt("AERO_LEVEL") == 3) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 90; }
        if (PlayerPrefs.GetInt("AERO_LEVEL") == 4) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 100; }


        //ДИСКИ//

        if (PlayerPrefs.GetInt("WHEELS_TYPE") == 1)
        {
            PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed - 20;
        }

        if (PlayerPrefs.GetInt("WHEELS_TYPE") == 2)
        {
            PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed + 20;
        }


        // Everything is hidden first, then each item is shown only if its saved value is 2.
        for (int a = 0; a < 11; a++)
        {
            STATIC_[a].SetActive(false);
            DYNAMIC_[a].SetActive(false);
        }

        for (int a = 0; a < 11; a++)
        {
            if (PlayerPrefs.GetInt("ITEM_" + a) == 2)
            {
                STATIC_[a].SetActive(true);
            }
            else
            {
                STATIC_[a].SetActive(false);
            }
        }

        // Items 11–21 map onto DYNAMIC_ by subtracting 11, so ITEM_11 controls DYNAMIC_[0].
        for (int a = 11; a < 22; a++)
        {
            if (PlayerPrefs.GetInt("ITEM_" + a) == 2)
            {
                DYNAMIC_[a - 11].SetActive(true);
            }
            else
            {
                DYNAMIC_[a - 11].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Picks one of three rust textures at random, stores the choice under "RUST_TYPE" so Awake
    /// restores it, and applies it to the rust material.
    /// </summary>
    public void NEW_RUST_TYPE()
    {
        int rust_type = UnityEngine.Random.Range(0, 3);

        if (rust_type == 0)
        {
            PlayerPrefs.SetInt("RUST_TYPE", 0);
            RUST_KUZOV.mainTexture = RUST_TEX1;

        }

        if (rust_type == 1)
        {
            PlayerPrefs.SetInt("RUST_TYPE", 1);
            RUST_KUZOV.mainTexture = RUST_TEX2;
        }

        if (rust_type == 2)
        {
            PlayerPrefs.SetInt("RUST_TYPE", 2);
            RUST_KUZOV.mainTexture = RUST_TEX3;
        }

        // Writes the new rust type to disk right away instead of waiting for a later save.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Toggles between the two drive types and updates the badge to match.
    /// </summary>
    public void CHANGE_PP ()
    {
        FULL_PRIVOD = !FULL_PRIVOD;

        if (!FULL_PRIVOD)
        {
            PP.GetComponent<Image>().sprite = PP_FULL;
            PLAYER.gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = RCC_CarControllerV3.WheelType.AWD;
        }
        else
        {
            PP.GetComponent<Image>().sprite = PP_RWD;
            PLAYER.gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = RCC_CarControllerV3.WheelType.RWD;
        }
    }

    /// <summary>
    /// Switches the scene to winter: resets the weather to clear, swaps the night ambient to the
    /// snow forest clip at full volume, enables day ambient and puts snow textures on the glass,
    /// wheel, body and trailer materials.
    /// </summary>
    public void CHANGE_TO_SNOW ()
    {
        WEATHER_STATUS = "CLEAR";

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            WEATHER_TEXT.GetComponent<Text>().text = "Ясно";
        }
        else
        {
            WEATHER_TEXT.GetComponent<Text>().text = "Clear";
        }
        //----//
        RAIN_FX.GetComponent<ParticleEmitter>().minEmission = 0;
        // Emission and rain volume are zeroed so the next rain starts again from its fade-in.
        RAIN_FX.GetComponent<ParticleEmitter>().maxEmission = 0;
        RAIN_FX.GetComponent<AudioSource>().volume = 0;
        RAIN_FX.SetActive(false);
        SNOW_FX.SetActive(false);
        // The next weather roll comes once this 30–49 timer has counted down to 0.
        WEATHER_TIMER = UnityEngine.Random.Range(30, 50);
        WEATHER_SELECT = 0;
        RAIN_ENABLE = 0;
        IMAGE_UI.GetComponent<Image>().sprite = CLEAR_IMG;
        SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
        SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
        // The source is disabled before the clip is swapped and re-enabled after, which restarts
        // it on the new clip.
        NIGHT_AMBIENT.GetComponent<AudioSource>().enabled = false;
        NIGHT_AMBIENT.GetComponent<AudioSource>().clip = NIGHT_FOREST_SNOW;
        NIGHT_AMBIENT.GetComponent<AudioSource>().volume = 1f;
        NIGHT_AMBIENT.GetComponent<AudioSource>().enabled = true;
        DAY_AMBIENT.GetComponent<AudioSource>().enabled = true;
        // Snow textures go onto the shared materials that Awake and CHANGE_TO_SUMMER set back to
        // the normal ones.
        STEKLO_NORM.mainTexture = SNOW_STEKLO;
        DIRT_MAT_WHEEL.mainTexture = SNOW_WHEEL;
        DIRT_MAT_ZIL.mainTexture = SNOW_KUZOV;
        DIRT_MAT_KUZOV.mainTexture = SNOW_PRICEP;
    }

    /// <summary>
    /// Switches the scene back to summer: same weather reset as CHANGE_TO_SNOW, but the night
    /// forest clip at 0.3 volume, day ambient audio disabled and normal textures on glass, wheels,
    /// body and trailer.
    /// </summary>
    public void CHANGE_TO_SUMMER ()
    {
        WEATHER_STATUS = "CLEAR";

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            WEATHER_TEXT.GetComponent<Text>().text = "Ясно";
        }
        else
        {
            WEATHER_TEXT.GetComponent<Text>().text = "Clear";
        }
        //----//
        RAIN_FX.GetComponent<ParticleEmitter>().minEmission = 0;
        RAIN_FX.GetComponent<ParticleEmitter>().maxEmission = 0;
        RAIN_FX.GetComponent<AudioSource>().volume = 0;
        RAIN_FX.SetActive(false);
        SNOW_FX.SetActive(false);
        // The blizzard particles are turned off here as well, which CHANGE_TO_SNOW does not do.
        SNOW_FX2.SetActive(false);
        WEATHER_TIMER = UnityEngine.Random.Range(30, 50);
        WEATHER_SELECT = 0;
        RAIN_ENABLE = 0;
        IMAGE_UI.GetComponent<Image>().sprite = CLEAR_IMG;
        SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
        SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
        NIGHT_AMBIENT.GetComponent<AudioSource>().enabled=false;
        NIGHT_AMBIENT.GetComponent<AudioSource>().clip = NIGHT_FOREST;
        NIGHT_AMBIENT.GetComponent<AudioSource>().enabled = true;
        NIGHT_AMBIENT.GetComponent<AudioSource>().volume = 0.3f;
        DAY_AMBIENT.GetComponent<AudioSource>().enabled = false;
        STEKLO_NORM.mainTexture = SUMMER_STEKLO;
        DIRT_MAT_WHEEL.mainTexture = NORM_WHEEL;
        DIRT_MAT_ZIL.mainTexture = NORM_KUZOV;
        DIRT_MAT_KUZOV.mainTexture = NORM_PRICEP;
    }

    /// <summary>
    /// Restores the saved truck and HUD state and starts the weather in the clear state; in scene
    /// index 0 only the four base textures are reset.
    /// </summary>
    void Awake()
    {
        // Runs before the scene check so the shared materials get their summer textures in every
        // scene, including scene 0.
        DIRT_MAT_KUZOV.mainTexture = NORM_PRICEP;
        DIRT_MAT_ZIL.mainTexture = NORM_KUZOV;
        STEKLO_NORM.mainTexture = SUMMER_STEKLO;
        DIRT_MAT_WHEEL.mainTexture = NORM_WHEEL;

        // Scene index 0 stops here, so none of the objects used below are touched there.
        if (Application.loadedLevel == 0)
        {
            return;
        }

        // The saved horn index selects the clip; an unsaved key reads 0, the first horn.
        COLLIDERS_AUDIO.GetComponent<AudioSource>().clip = HORNS[PlayerPrefs.GetInt("HORN")];

        PLAYER.gameObject.GetComponent<Rigidbody>().angularDrag = 0.77f;

        // Upgrade flags are copied into the statics of the classes that use them, as UPDATE_WHEELS
        // also does.
        GAME.RAMA_ = PlayerPrefs.GetInt("UPG_ITEM2");
        DAMAGE_SYSTEM.FARA_ = PlayerPrefs.GetInt("UPG_ITEM4");
        DAMAGE_SYSTEM.PRISADKA_ = PlayerPrefs.GetInt("UPG_ITEM6");
        PEREGREV.peregrev_UPD = PlayerPrefs.GetInt("UPG_ITEM8");
        GAME.BENZIN_DOUBLEBAK = PlayerPrefs.GetInt("UPG_ITEM9");
        RADIO_.MP3_FUNCTION = PlayerPrefs.GetInt("UPG_ITEM10");
        GAME.ANTIRADAR_ = PlayerPrefs.GetInt("UPG_ITEM11");

        // Always true at this point, because scene 0 has already returned above.
        if (Application.loadedLevel != 0)
        {

            // Owning the drive upgrade shows the badge with PP_FULL and sets AWD; without it the
            // car is RWD and the badge is hidden.
            if (PlayerPrefs.GetInt("UPG_ITEM1") == 1)
            {
                PP.GetComponent<Image>().sprite = PP_FULL;
                PP.SetActive(true);
                PLAYER.gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = RCC_CarControllerV3.WheelType.AWD;
            }
            else
            {
                PLAYER.gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = RCC_CarControllerV3.WheelType.RWD;
                PP.SetActive(false);
            }

            if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 0) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = 6000f; }
            if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 1) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = 6500f; }
            if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 2) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = 7000f; }
            if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 3) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = 7500f; }
            if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 4) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = 8000f; }


            if (PlayerPrefs.GetInt("BRAKE_LEVEL") == 0) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().brake = 5000; }
            if (PlayerPrefs.GetInt("BRAKE_LEVEL") == 1) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().brake = 8000; }
            if (PlayerPrefs.GetInt("BRAKE_LEVEL") == 2) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().brake = 10000; }
            if (PlayerPrefs.GetInt("BRAKE_LEVEL") == 3) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().brake = 15000; }
            if (PlayerPrefs.GetInt("BRAKE_LEVEL") == 4) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().brake = 25000; }

            if (PlayerPrefs.GetInt("CONTROL_LEVEL") == 0) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steeringHelper = false; }
            if (PlayerPrefs.GetInt("CONTROL_LEVEL") == 1) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steeringHelper = true; PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steerHelperStrength = 0.1f; }
            if (PlayerPrefs.GetInt("CONTROL_LEVEL") == 2) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steeringHelper = true; PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steerHelperStrength = 0.3f; }
            if (PlayerPrefs.GetInt("CONTROL_LEVEL") == 3) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steeringHelper = true; PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steerHelperStrength = 0.5f; }
            if (PlayerPrefs.GetInt("CONTROL_LEVEL") == 4) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steeringHelper = true; PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().steerHelperStrength = 0.7f;}

            if (PlayerPrefs.GetInt("AERO_LEVEL") == 0) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 65; }
            if (PlayerPrefs.GetInt("AERO_LEVEL") == 1) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 70; }
            if (PlayerPrefs.GetInt("AERO_LEVEL") == 2) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 80; }
            if (PlayerPrefs.GetInt("AERO_LEVEL") == 3) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 90; }
            if (PlayerPrefs.GetInt("AERO_LEVEL") == 4) { PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 100; }

            //ДИСКИ//

            if (PlayerPrefs.GetInt("WHEELS_TYPE") == 1)
            {
                // Wheel type offsets the aero top speed by −20 or +20, exactly as in
                // UPDATE_WHEELS.
                PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed - 20;
            }

            if (PlayerPrefs.GetInt("WHEELS_TYPE") == 2)
            {
                PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = PLAYER.gameObject.GetComponent<RCC_CarControllerV3>().maxspeed + 20;
            }
        }

        // Same item visibility pass as in UPDATE_WHEELS: hide all 22, then show those whose saved
        // value is 2.
        for (int a = 0; a < 11; a++)
        {
            STATIC_[a].SetActive(false);
            DYNAMIC_[a].SetActive(false);
        }

        for (int a = 0; a < 11; a++)
        {
            if (PlayerPrefs.GetInt("ITEM_" + a) == 2)
            {
                STATIC_[a].SetActive(true);
            }
            else
            {
                STATIC_[a].SetActive(false);
            }
        }

        for (int a = 11; a < 22; a++)
        {
            if (PlayerPrefs.GetInt("ITEM_" + a) == 2)
            {
                DYNAMIC_[a-11].SetActive(true);
            }
            else
            {
                DYNAMIC_[a - 11].SetActive(false);
            }
        }

        //---------------//

        IN_OFFROAD = 0;
        // Water state and dirt shade are reset for the new scene; IN_OFFROAD is cleared just
        // before.
        WATER_LEVEL_ = 0;
        DIRT_COLOR = 1;
        // Saved paint components; each missing key gives 0.
        R = PlayerPrefs.GetFloat("R_COLOR");
        G = PlayerPrefs.GetFloat("G_COLOR");
        B = PlayerPrefs.GetFloat("B_COLOR");
        A = PlayerPrefs.GetFloat("A_COLOR");

        // Polish type 0 uses STANDART_TEXTURE as the reflection cube, 1 GLOSS, 2 METTALIC, 3
        // CHROME; any other value sets the color but keeps the material's current cube.
        if (GAME.POLIROVKA_TYPE == 0)
        {
            ZIL_COLOR.SetColor("_ReflectColor", new Color(R, G, B, A));
            ZIL_COLOR.color = new Color(R, G, B, A);
            ZIL_COLOR.SetTexture("_Cube", STANDART_TEXTURE);
        }

        else
        {
            ZIL_COLOR.SetColor("_ReflectColor", new Color(R, G, B, A));
            ZIL_COLOR.color = new Color(R, G, B, A);

            if (GAME.POLIROVKA_TYPE == 1)
            {
                ZIL_COLOR.SetTexture("_Cube", GLOSS);
            }

            if (GAME.POLIROVKA_TYPE == 2)
            {
                ZIL_COLOR.SetTexture("_Cube", METTALIC);
            }

            if (GAME.POLIROVKA_TYPE == 3)
            {
                ZIL_COLOR.SetTexture("_Cube", CHROME);
            }
        }

        // Tanker dirt always starts clean, while truck, wheel and body dirt come from the saved
        // values.
        GAME.TANKER_DIRT_ALPHA = 0;
        GAME.ZIL_DIRT_ALPHA = PlayerPrefs.GetFloat("ZIL_MAIN_DIRT");
        GAME.WHEELS_DIRT_ALPHA = PlayerPrefs.GetFloat("ZIL_WHEEL_DIRT");
        GAME.KUZOV_DIRT_ALPHA = PlayerPrefs.GetFloat("ZIL_KUZOV_DIRT");
        DIRT_MAT_WHEEL.mainTexture = NORM_WHEEL;
        //---------------//
        //-- СКИНЫ И RUST --//
        APPLY_SKINS();
        // A missing "RUST_TYPE" key reads 0, so RUST_TEX1 is the default.
        if (PlayerPrefs.GetInt("RUST_TYPE") == 0)
        {
            RUST_KUZOV.mainTexture = RUST_TEX1;
        }


        if (PlayerPrefs.GetInt("RUST_TYPE") == 1)
        {
            RUST_KUZOV.mainTexture = RUST_TEX2;
        }

        if (PlayerPrefs.GetInt("RUST_TYPE") == 2)
        {
            RUST_KUZOV.mainTexture = RUST_TEX3;
        }

        // Unlike UPDATE_RUST, the alpha here uses the rust level without rounding.
        RUST_KUZOV.color = new Color(1, 1, 1, GAME.RUST_LEVEL);
        //-------------------//
        DIRT_MAT_KUZOV.color = new Color(DIRT_COLOR, DIRT_COLOR, DIRT_COLOR, GAME.KUZOV_DIRT_ALPHA);
        // Loaded dirt alphas are applied immediately; Update refreshes these colors every 30
        // frames afterwards.
        DIRT_MAT_ZIL.color = new Color(DIRT_COLOR, DIRT_COLOR, DIRT_COLOR, GAME.ZIL_DIRT_ALPHA);
        DIRT_MAT_WHEEL.color = new Color(DIRT_COLOR, DIRT_COLOR, DIRT_COLOR, GAME.WHEELS_DIRT_ALPHA);
        DIRT_MAT_TANKER.color = new Color(DIRT_COLOR, DIRT_COLOR, DIRT_COLOR, GAME.TANKER_DIRT_ALPHA);
        //-------------------//
        RAIN_GLS1.SetActive(false);
        RAIN_GLS2.SetActive(false);
        // Glass starts with only a light base layer (0.2) and no dirt or rain.
        dirt_steklo_alpha = 0;
        norm_steklo_alpha = 0.2f;
        rain_steklo_alpha = 0;
        rain_steklo_alpha2 = 0;
        STEKLO_RAIN.color = new Color(1, 1, 1, rain_steklo_alpha);
        STEKLO_NORM.color = new Color(1, 1, 1, norm_steklo_alpha);
        STEKLO_RAIN2.color = new Color(1, 1, 1, rain_steklo_alpha2);
        STEKLO_DIRT.color = new Color(1, 1, 1, dirt_steklo_alpha);
        //---//
        WEATHER_STATUS = "CLEAR";
        // Same clear-weather reset as CHANGE_TO_SUMMER, except the snow objects and ambient clips
        // are left as they are.
        RAIN_FX.GetComponent<ParticleEmitter>().minEmission = 0;
        RAIN_FX.GetComponent<ParticleEmitter>().maxEmission = 0;
        RAIN_FX.GetComponent<AudioSource>().volume = 0;
        RAIN_FX.SetActive(false);
        // The first weather roll comes once this 30–49 timer reaches 0.
        WEATHER_TIMER = UnityEngine.Random.Range(30, 50);
        WEATHER_SELECT = 0;
        RAIN_ENABLE = 0;
        IMAGE_UI.GetComponent<Image>().sprite = CLEAR_IMG;
        SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
        SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
        SUN_LIGHT.flare = LENS;
        // XP bar fill is the fraction GAME.PLAYER_XP; a level-up happens once it passes 0.99.
        PLAYER_XP.GetComponent<Image>().fillAmount = GAME.PLAYER_XP;

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            PLAYER_XP_TEXT.text = GAME.PLAYER_LEVEL + " ур.";
            WEATHER_TEXT.GetComponent<Text>().text = "Ясно";
            PLAYER_MONEY.text = "" + GAME.PLAYER_MONEY + " Руб";
            PLAYER_BENZIN.text = "" + GAME.BENZIN_CURRENT + " л";

            //ВРЕМЯ//
            if (TOD_Time.GAME_HOUR < 12)
            {
                // The hour is printed as is with a suffix chosen by hour < 12, so hour 15 shows
                // "15:00" with the afternoon suffix.
                TIME_TEXT.text = "" + TOD_Time.GAME_HOUR + ":00 ДП";
            }
            else
            {
                TIME_TEXT.text = "" + TOD_Time.GAME_HOUR + ":00 ПП";
            }
        }
        else
        {
            PLAYER_XP_TEXT.text = GAME.PLAYER_LEVEL + " Lv.";
            WEATHER_TEXT.GetComponent<Text>().text = "Clear";
            PLAYER_MONEY.text = "" + GAME.PLAYER_MONEY + " Rub";
            PLAYER_BENZIN.text = "" + GAME.BENZIN_CURRENT + " L";

            //ВРЕМЯ//
            if (TOD_Time.GAME_HOUR < 12)
            {
                TIME_TEXT.text = "" + TOD_Time.GAME_HOUR + ":00 AM";
            }
            else
            {
                TIME_TEXT.text = "" + TOD_Time.GAME_HOUR + ":00 PM";
            }
        }

        SLEEP_IMG.GetComponent<Image>().fillAmount = GAME.SLEEP;

        if (GAME.BENZIN_DOUBLEBAK == 1)
        {
            // The fuel gauge fill is the current fuel over tank size, for example 175 litres in
            // the 350 tank gives 0.5.
            BENZIN_IMG.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 350f;
        }
        else
        {
            BENZIN_IMG.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 175f;
        }

        // Called last so the first temperature uses the "CLEAR" status set above.
        TEMPERATURE_CONTROL(true);
        //------------------//
    }

    /// <summary>
    /// Clears the base glass layer and reloads the three truck dirt alphas from their saved prefs;
    /// tanker dirt is left as it is.
    /// </summary>
    public void AFTER_WASH()
    {
        norm_steklo_alpha = 0f;
        STEKLO_NORM.color = new Color(1, 1, 1, norm_steklo_alpha);
        GAME.ZIL_DIRT_ALPHA = PlayerPrefs.GetFloat("ZIL_MAIN_DIRT");
        GAME.WHEELS_DIRT_ALPHA = PlayerPrefs.GetFloat("ZIL_WHEEL_DIRT");
        GAME.KUZOV_DIRT_ALPHA = PlayerPrefs.GetFloat("ZIL_KUZOV_DIRT");
    }
    //--------------------//

    void Update()
    {

        //ЗАДЕРЖКА НОЧНОГО ЗВУКА ФОНА //
        if (since_start < 1)
        {
            // Wipers, thunder, rain ramps and weather selection run every frame; the other blocks
            // below are gated by Time.frameCount modulo, so their intervals are in frames and
            // their speed follows the frame rate.
            since_start += Time.deltaTime;

            // Night ambient is decided once, half a second after start, for hours 0–5. Setting since_start
            // to 1 stops this from running again.
            if (since_start > 0.5f)
            {
                if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 6)
                {
                    NIGHT_AMBIENT_.SetActive(true);
                }
                else
                {
                    NIGHT_AMBIENT_.SetActive(false);
                }

                since_start = 1;
            }
        }

        // Every 12000 frames (200 s at 60 fps) the anti-dirt protection shrinks by one frame's
        // deltaTime × 20, about 0.33 at 60 fps.
        if (Time.frameCount % 12000 == 0)
        {
            if (GAME.ANTI_DIRT > 0)
            {
                GAME.ANTI_DIRT -= Time.deltaTime * 20;

                // Snapping to exactly 0 matters because mud dirt only builds up when
                // GAME.ANTI_DIRT == 0.
                if (GAME.ANTI_DIRT < 0.1f)
                {
                    GAME.ANTI_DIRT = 0;
                }
            }
        }

        // A temperature step every 3600 frames, about once a minute at 60 fps.
        if (Time.frameCount % 3600 == 0)
        {
            TEMPERATURE_CONTROL(false);
        }

        //ФИКСА АЛЬФЫ ГРЯЗИ//
        if (Time.frameCount % 400 == 0)
        {
            // Dirt increments below can push the alphas past 1 between these checks; this brings
            // them back to 1 every 400 frames.
            if (GAME.ZIL_DIRT_ALPHA > 1)
            {
                GAME.ZIL_DIRT_ALPHA = 1;
            }

            if (GAME.WHEELS_DIRT_ALPHA > 1)
            {
                GAME.WHEELS_DIRT_ALPHA = 1;
            }

            if (GAME.KUZOV_DIRT_ALPHA > 1)
            {
                GAME.KUZOV_DIRT_ALPHA = 1;
            }

            if (GAME.TANKER_DIRT_ALPHA > 1)
            {
                GAME.TANKER_DIRT_ALPHA = 1;
            }
            //----------------------// 
            if (CHANGE_TYPE_RUST)
            {
                // A pending rust change request is handled once and the flag cleared.
                NEW_RUST_TYPE();
                CHANGE_TYPE_RUST = false;
            }

            // The secondary night ambient follows the main night ambient's active state every 400
            // frames.
            if (NIGHT_AMBIENT.activeInHierarchy)
            {
                NIGHT_AMBIENT_.SetActive(true);
            }
            else
            {
                NIGHT_AMBIENT_.SetActive(false);
            }

        }
        //---------------------//
        //ПЕРЕДАЧИ//  
        if (Time.frameCount % 50 == 0)
        {
            // The gear display updates every 50 frames; a direction of -1 shows "R" instead of the
            // number.
            gear_number = GAME.PLAYER.GetComponent<RCC_CarControllerV3>().currentGear + 1;
            GEAR.text = "" + gear_number;

            if (GAME.PLAYER.GetComponent<RCC_CarControllerV3>().direction == -1)
            {
                GEAR.text = "R";
            }
        }
        //---------------------//
        //ДВОРНИКИ.//

        if (RCC_MobileButtons.FLUID_PLAY & !Dvorniki.SWITCH)
        {
            // While washer fluid plays with wipers off, the rain glass layer is forced to full and
            // the base glass layer is cleaned.
            WATER_FLUID.SetActive(true);
            WATER_FLUID2.SetActive(true);
            RAIN_GLS2.SetActive(true);
            rain_steklo_alpha = 1;
            STEKLO_RAIN.color = new Color(1, 1, 1, rain_steklo_alpha);

            //СУШЬ СТЕКЛА//
            if (norm_steklo_alpha > 0) { norm_steklo_alpha -= Time.deltaTime / 7; }
            if (dirt_steklo_alpha > 0) { dirt_steklo_alpha -= Time.deltaTime / 7; }
            dirt_steklo_alpha = 0;
            STEKLO_NORM.color = new Color(1, 1, 1, norm_steklo_alpha);
            //------------//
        }
        else
        {
            WATER_FLUID.SetActive(false);
            WATER_FLUID2.SetActive(false);
        }
        //----------//
        if (Time.frameCount % 120 == 0)
        {
            // Outside arcade mode the second XP image turns green while unspent XP points exist
            // and faint white otherwise.
            if (GAME.ARCADE_MODE == 0)
            {
                if (GAME.XP_POINTS > 0)
                {
                    PLAYER_XP2.GetComponent<Image>().color = new Color(0, 1, 0, 1);
                }
                else
                {
                    PLAYER_XP2.GetComponent<Image>().color = new Color(1, 1, 1, 0.2f);
                }
            }

            PLAYER_XP.GetComponent<Image>().fillAmount = GAME.PLAYER_XP;
            //----------------//
            //МЕНЯЕМ ИНФУ В ХУД//
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                PLAYER_XP_TEXT.text = GAME.PLAYER_LEVEL + " ур.";
                PLAYER_MONEY.text = "" + GAME.PLAYER_MONEY + " Руб";
                PLAYER_BENZIN.text = "" + GAME.BENZIN_CURRENT + " л";

                //ВРЕМЯ//
                if (TOD_Time.GAME_HOUR < 12)
                {
                    TIME_TEXT.text = "" + TOD_Time.GAME_HOUR + ":00 ДП";
                }
                else
                {
                    TIME_TEXT.text = "" + TOD_Time.GAME_HOUR + ":00 ПП";
                }
            }
            else
            {
                PLAYER_XP_TEXT.text = GAME.PLAYER_LEVEL + " Lv.";
                PLAYER_MONEY.text = "" + GAME.PLAYER_MONEY + " Rub";
                PLAYER_BENZIN.text = "" + GAME.BENZIN_CURRENT + " L";

                //ВРЕМЯ//
                if (TOD_Time.GAME_HOUR < 12)
                {
                    TIME_TEXT.text = "" + TOD_Time.GAME_HOUR + ":00 AM";
                }
                else
                {
                    TIME_TEXT.text = "" + TOD_Time.GAME_HOUR + ":00 PM";
                }
            }
            //-----------------//

            if (GAME.PLAYER_XP > 0.99f)
            {
                // The bar passing 0.99 starts a new level at 0 and asks for a save through
                // GAME.SAVE_GAME.
                GAME.PLAYER_XP = 0;
                GAME.PLAYER_LEVEL++;

                // The point is granted only if the new level is below 16: going from 14 to 15
                // grants one, from 15 to 16 does not.
                if (GAME.PLAYER_LEVEL < 16) { GAME.XP_POINTS++; }
                if (GAME.ARCADE_MODE == 0) { XP_WINDOW_UP.SetActive(true); }
                GAME.SAVE_GAME = true;
            }

            if (GAME.PLAYER_MONEY < 0)
            {
                // Negative money is shown in red.
                PLAYER_MONEY.color = new Color(1, 0, 0);
            }
            else
            {
                PLAYER_MONEY.color = new Color(1, 1, 1);
            }

            //СОСТОЯНИЕ ВОДИТЕЛЯ//

            SLEEP_IMG.GetComponent<Image>().fillAmount = GAME.SLEEP;

            // The sleep bar turns red below 0.35 and the fuel bar below 50 litres.
            if (GAME.SLEEP < 0.35f)
            {
                SLEEP_IMG.color = new Color(255, 0, 0, 1);
            }
            else
            {
                SLEEP_IMG.color = new Color(255, 255, 255, 1);
            }

            if (GAME.BENZIN_CURRENT < 50)
            {
                BENZIN_IMG.color = new Color(255, 0, 0, 1);
            }
            else
            {
                BENZIN_IMG.color = new Color(255, 255, 255, 1);
            }

            // Fuel gauge fill is recomputed with the same 350 or 175 capacity as in Awake.
            if (GAME.BENZIN_DOUBLEBAK == 1)
            {
                BENZIN_IMG.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 350f;
            }
            else
            {
                BENZIN_IMG.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 175f;
            }
            //------------------//
            //ЕСЛИ СТОИМ НА ГРЯЗЯКЕ//
            if (Dvorniki.SWITCH & dirt_steklo_alpha > 0)
            {
                // With wipers on, glass dirt drops by one frame's deltaTime × 40–79 per 120-frame
                // tick, about 0.67–1.3 at 60 fps.
                dirt_steklo_alpha -= Time.deltaTime * UnityEngine.Random.Range(40, 80);
            }

            // In mud above speed 5 each tick adds glass dirt and darkens the dirt shade. At 60
            // fps, deltaTime × 45 is about 0.75 per tick, so clean body dirt fills within two
            // ticks, about 4 s.
            if (DIRT_ZONE.GRAZZ & RCC_CarControllerV3.CAR_SPEED > 5)
            {
                if (dirt_steklo_alpha < 1)
                {
                    dirt_steklo_alpha += Time.deltaTime * UnityEngine.Random.Range(40, 60);
                }

                if (DIRT_COLOR > 1) { DIRT_COLOR = 1; }
                if (DIRT_COLOR > 0.5f) { DIRT_COLOR -= Time.deltaTime * 10f; }
                // Body, wheel and tanker dirt only builds up while the anti-dirt protection is
                // exactly 0.
                if (GAME.ZIL_DIRT_ALPHA < 1 & GAME.ANTI_DIRT == 0) { GAME.ZIL_DIRT_ALPHA += Time.deltaTime * 45f; }
                if (GAME.WHEELS_DIRT_ALPHA < 1 & GAME.ANTI_DIRT == 0) { GAME.WHEELS_DIRT_ALPHA += Time.deltaTime * 50f; }
                if (GAME.KUZOV_DIRT_ALPHA < 1 & GAME.ANTI_DIRT == 0) { GAME.KUZOV_DIRT_ALPHA += Time.deltaTime * 45f; }
                if (GAME.TANKER_DIRT_ALPHA < 1 & GAME.ANTI_DIRT == 0) { GAME.TANKER_DIRT_ALPHA += Time.deltaTime * 45f; }
            }
            else
            {
                // Outside mud glass dirt fades by deltaTime × 10 per tick, about 0.17 at 60 fps.
                if (dirt_steklo_alpha > 0)
                {
                    dirt_steklo_alpha -= Time.deltaTime * 10;
                }
            }
            //-------------------//

            //ВОДА В КАБИНЕ//
            if (WATER_CONTROL.IN_WATER | WATER_CONTROL1.IN_WATER1 | WATER_CONTROL2.IN_WATER2)
            {
                // Driving through water makes the rain glass full, removes glass dirt and washes
                // the truck dirt down faster than rain does.
                RAIN_GLS2.SetActive(true);
                rain_steklo_alpha = 1;
                STEKLO_RAIN.color = new Color(1, 1, 1, rain_steklo_alpha);
                norm_steklo_alpha = 0;
                dirt_steklo_alpha = 0;
                STEKLO_NORM.color = new Color(1, 1, 1, norm_steklo_alpha);
                STEKLO_DIRT.color = new Color(1, 1, 1, norm_steklo_alpha);

                //СУШЬ СТЕКЛА И КУЗОВА//
                if (GAME.ZIL_DIRT_ALPHA > 0) { GAME.ZIL_DIRT_ALPHA -= Time.deltaTime * 5f; }
                if (GAME.WHEELS_DIRT_ALPHA > 0) { GAME.WHEELS_DIRT_ALPHA -= Time.deltaTime * 10f; }
                if (GAME.KUZOV_DIRT_ALPHA > 0) { GAME.KUZOV_DIRT_ALPHA -= Time.deltaTime * 5f; }
                if (GAME.TANKER_DIRT_ALPHA > 0) { GAME.TANKER_DIRT_ALPHA -= Time.deltaTime * 5f; }
                if (norm_steklo_alpha > 0.1f) { norm_steklo_alpha -= Time.deltaTime * 5; }
                //--------------------//
            }
            //-----------//
            //------------------//
            if (RAIN_ENABLE == 1)
            {
                //СУШЬ СТЕКЛА//
                if (dirt_steklo_alpha > 0) { dirt_steklo_alpha -= Time.deltaTime * 1.5f; }
                // Rain slowly washes glass and body dirt by deltaTime × 1.5 per tick, about 0.025
                // at 60 fps.
                if (GAME.ZIL_DIRT_ALPHA > 0) { GAME.ZIL_DIRT_ALPHA -= Time.deltaTime * 1.5f; }
                if (GAME.WHEELS_DIRT_ALPHA > 0) { GAME.WHEELS_DIRT_ALPHA -= Time.deltaTime * 1.5f; }
                if (GAME.KUZOV_DIRT_ALPHA > 0) { GAME.KUZOV_DIRT_ALPHA -= Time.deltaTime * 1.5f; }
                if (GAME.TANKER_DIRT_ALPHA > 0) { GAME.TANKER_DIRT_ALPHA -= Time.deltaTime * 1.5f; }
                //------------//
            }
            //-----------//
            //ОТРИСОВКА ГРЯЗИ НА ОКНАХ В ОФФРОУДЕ//
            if (IN_OFFROAD == 1 & DIRT_ZONE.GRAZZ == false & RCC_CarControllerV3.CAR_SPEED > 10)
            {
                // Offroad outside mud above speed 10 lightens the dirt shade back toward 1 while
                // dirt builds up.
                if (DIRT_COLOR < 1) { DIRT_COLOR += Time.deltaTime * 2; }
                if (GAME.ZIL_DIRT_ALPHA < 1)
                {
                    GAME.ZIL_DIRT_ALPHA += Time.deltaTime * 4;


                    // Rain adds half as much again to the truck's main dirt during offroad
                    // driving.
                    if (RAIN_ENABLE == 1)
                    {
                        GAME.ZIL_DIRT_ALPHA += Time.deltaTime * 2;
                    }
                }

                if (GAME.WHEELS_DIRT_ALPHA < 1) { GAME.WHEELS_DIRT_ALPHA += Time.deltaTime * 6; }
                if (GAME.KUZOV_DIRT_ALPHA < 1) { GAME.KUZOV_DIRT_ALPHA += Time.deltaTime * 3; }
                if (GAME.TANKER_DIRT_ALPHA < 1) { GAME.TANKER_DIRT_ALPHA += Time.deltaTime * 3; }
                // The base glass layer builds to 0.9, more slowly on snow maps (deltaTime / 7
                // instead of / 3).
                if (norm_steklo_alpha < 0.9f) { if (!MAP_CHANGER.CURRENT_MAP_SNOW) { norm_steklo_alpha += Time.deltaTime / 3; } else { norm_steklo_alpha += Time.deltaTime / 7; } }
            }
            //------------------------//
        }
        if (Time.frameCount % 30 == 0)
        {
            //ТИК ТАЙМЕРА ПОГОДЫ//

            if (WEATHER_TIMER > 0)
            {
                // At 60 fps each tick removes about 0.117, two ticks a second, so a 40 timer lasts
                // about 171 s; while sleeping each tick also removes about 0.5.
                WEATHER_TIMER -= Time.deltaTime * 7;

                if (SLEEP_SERVICE.SLP == 1)
                {
                    WEATHER_TIMER -= Time.deltaTime * 30;
                }

                // Snapped to 0 because the weather roll below only runs when the timer is exactly
                // 0.
                if (WEATHER_TIMER < 0.2f)
                {
                    WEATHER_TIMER = 0;
                }
            }
            //---------//
            //ПРИМЕНЯЕМ ЦВЕТА ИЗМЕНЕНИИЙ//
            STEKLO_DIRT.color = new Color(0.35f, 0.35f, 0.35f,dirt_steklo_alpha);
            // All four dirt materials and the glass dirt get their colors here, so dirt changes
            // show within 30 frames.
            DIRT_MAT_KUZOV.color = new Color(DIRT_COLOR, DIRT_COLOR, DIRT_COLOR, GAME.KUZOV_DIRT_ALPHA);
            DIRT_MAT_ZIL.color = new Color(DIRT_COLOR, DIRT_COLOR, DIRT_COLOR, GAME.ZIL_DIRT_ALPHA);
            DIRT_MAT_WHEEL.color = new Color(DIRT_COLOR, DIRT_COLOR, DIRT_COLOR, GAME.WHEELS_DIRT_ALPHA);
            DIRT_MAT_TANKER.color = new Color(DIRT_COLOR, DIRT_COLOR, DIRT_COLOR, GAME.TANKER_DIRT_ALPHA);
            //---------------------//
            //УРОВЕНЬ ВОДЫ 1-Превышен 2-Превышает допуск//
            if (WATER_LEVEL_ == 1)
            {
                // Level 1 shows the warning; -1 and 0 hide it, and 2 is handled below.
                WAT_LEVEL_UI.SetActive(true);
            }
            else if (WATER_LEVEL_ != 2)
            {
                WAT_LEVEL_UI.SetActive(false);
            }
            // The warning is also hidden once the flooded UI is up or the engine is off.
            if (WAT_LEVEL_UI2.activeInHierarchy | !PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning) { WAT_LEVEL_UI.SetActive(false); }
            //---------------

            if (WATER_LEVEL_ == 2)
            {
                // Reports 100 percent progress for an achievement through Unity's Social API when
                // the local user is signed in; the result callback is empty.
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100, (bool success) => {
                    });
                }

                // Flooding stops the engine and, in cargo mode, sets the cargo percentage to 0.
                PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning = false;

                if (GAME.CARGO_MODE == 1)
                {
                    CARGO_MODE.CARGO_PERCENT = 0;
                }

                WAT_LEVEL_UI.SetActive(false);
                WAT_LEVEL_UI2.SetActive(true);
                // Setting -1 keeps this block from running again until something sets the level
                // back to 2.
                WATER_LEVEL_ = -1;
            }
            //------/
            //УМНЬШЕНИЕ ЗАЛИВАНИЯ ДОЖДЯ//
            if (rain_steklo_alpha > 0)
            {
                // The rain glass color is refreshed here, and its second object is hidden once the
                // layer is almost gone and it is not raining.
                STEKLO_RAIN.color = new Color(1, 1, 1, rain_steklo_alpha);
                if (rain_steklo_alpha < 0.1f & WEATHER_STATUS != "RAIN") { RAIN_GLS2.SetActive(false); }
            }
            //-------//
            //ВОЗВРАЩЕНИЕ ПРОЗРАЧНОСТИ СТЕКЛА//
            if (WASH_SERVICE.V_WASH == 0) { STEKLO_NORM.color = new Color(1, 1, 1, norm_steklo_alpha); }
            // The second rain glass layer is pushed to its material only while it is above 0.
            if (rain_steklo_alpha2 > 0) { STEKLO_RAIN2.color = new Color(1, 1, 1, rain_steklo_alpha2); }
            //------//
        }
        //--------//
        //ГРОЗА//

        if (THUNDER_active == 1)
        {
            //ОТРИСОВКА МОЛНИИ ДО ЗЕМЛИ//

            if (THUNDER_BOLT.activeInHierarchy == false)
            {
                // Height is sampled at this object's position, and the bolt is placed at a random
                // offset of -120 to 119 on x and z around the player.
                y_terr = Terrain.activeTerrain.SampleHeight(transform.position);
                THUNDER_BOLT.transform.position = new Vector3((PLAYER.transform.position.x + UnityEngine.Random.Range(-120, 120)), y_terr + 22, (PLAYER.transform.position.z + UnityEngine.Random.Range(-120, 120)));
                // The bolt is turned to the camera's yaw plus 90 degrees.
                THUNDER_BOLT.transform.rotation = Quaternion.Euler(0, Camera.main.transform.eulerAngles.y + 90, 0);
                THUNDER_BOLT.SetActive(true);
            }
            //------//
            if (THUNDER.GetComponent<Light>().intensity > 0.1) { THUNDER.GetComponent<Light>().intensity -= Time.deltaTime * 2f; }

            // The flash starts at intensity 2 and fades 2 per second, so bolt and light switch off
            // after about 0.95 s.
            if (THUNDER.GetComponent<Light>().intensity < 0.1)
            {
                THUNDER_BOLT.SetActive(false);
                THUNDER.SetActive(false);
                THUNDER_active = 0;
            }
        }
        //------------//
        //СУШЬ СТЕКЛА//
        if (Dvorniki.SWITCH & rain_steklo_alpha > 0.35f)
        {
            // With wipers on, the rain glass layer drops by 1 per second until it is no longer
            // above 0.35.
            rain_steklo_alpha -= Time.deltaTime;
            STEKLO_RAIN.color = new Color(1, 1, 1, rain_steklo_alpha);
        }
        //-----------//

        //ЕСЛИ ПОГОДА НЕ ДОЖДЬ//
        if (RAIN_ENABLE == 0)
        {
            // Without rain the bolt stays hidden and both rain glass layers dry in about 10 s from
            // full.
            THUNDER_BOLT.SetActive(false);

            //СУШЬ СТЕКЛА//
            if (rain_steklo_alpha > 0) { rain_steklo_alpha -= Time.deltaTime / 10; }
            if (rain_steklo_alpha2 > 0) { rain_steklo_alpha2 -= Time.deltaTime / 10; }
            // Driving above speed 10 slowly builds the base glass layer, from 0 to 1 in about 500
            // s.
            if (norm_steklo_alpha < 1 & RCC_CarControllerV3.CAR_SPEED > 10) { norm_steklo_alpha += Time.deltaTime / 500; }
            //------------//
        }
        //------------------//
        //ПОГОДА ДОЖДЬ//
        if (RAIN_ENABLE == 1)
        {
            //ВКЛЮЧАЕМ КАПЛИ ДОЖДЯ//
            if (hide_RAIN.HIDE_R == 1)
            {
                // hide_RAIN.HIDE_R 1 hides the rain particles but rain stays enabled.
                RAIN_FX.SetActive(false);
            }
            else
            {
                RAIN_FX.SetActive(true);
            }

            // Day and night ambient are off for the whole rain.
            DAY_AMBIENT.SetActive(false);
            NIGHT_AMBIENT.SetActive(false);

            // The clip check means the swap happens once per change of MIRROR's state, not every
            // frame: inside clip while MIRROR is active, outside clip otherwise.
            if (MIRROR.activeInHierarchy == false & RAIN_.clip == RAIN_INSIDE)
            {
                RAIN_.clip = RAIN_OUTSIDE;
                RAIN_.enabled = false;
                RAIN_.enabled = true;
            }

            if (MIRROR.activeInHierarchy & RAIN_.clip == RAIN_OUTSIDE)
            {
                RAIN_.clip = RAIN_INSIDE;
                RAIN_.enabled = false;
                RAIN_.enabled = true;
            }

            //ЕСЛИ НЕ ХОТИМ РАЗВОДИТЬ БАРДАК В САЛОНЕ//
            if (hide_RAIN.HIDE_R == 0)
            {
                // When rain is shown, the second rain glass layer builds in about 10 s, the main
                // rain layer in about 9 s, and the base layer fades.
                if (rain_steklo_alpha2 < 1)
                {
                    rain_steklo_alpha2 += Time.deltaTime / 10;
                    STEKLO_RAIN2.color = new Color(1, 1, 1, rain_steklo_alpha2);
                }

                if (norm_steklo_alpha > 0) { norm_steklo_alpha -= Time.deltaTime / 15; }
                if (rain_steklo_alpha < 1) { rain_steklo_alpha += Time.deltaTime / 9; }
            }
            else
            {
                // When rain is hidden both rain glass layers fade at half speed, about 20 s from
                // full.
                if (rain_steklo_alpha2 > 0)
                {
                    rain_steklo_alpha2 -= Time.deltaTime / 20;
                    STEKLO_RAIN2.color = new Color(1, 1, 1, rain_steklo_alpha2);
                }

                if (rain_steklo_alpha > 0)
                {
                    rain_steklo_alpha -= Time.deltaTime / 20;
                }
            }
            //-----------//
            //ВОДА ИЗ-ПОД КОЛЁС//
            if (Time.frameCount % 50 == 0)
            {
                // Spray needs speed 10–80, no offroad and visible rain; otherwise all emitters
                // stop.
                if (RCC_CarControllerV3.CAR_SPEED > 10 & RCC_CarControllerV3.CAR_SPEED < 80 & IN_OFFROAD == 0 & hide_RAIN.HIDE_R == 0)
                {
                    for (int a = 0; a < WATER_WHEEL.Length; a++)
                    {
                        // Spray speed is car speed / 9, so 45 gives 5 along local x.
                        WATER_WHEEL[a].GetComponent<ParticleEmitter>().localVelocity = new Vector3(RCC_CarControllerV3.CAR_SPEED / 9, 0, 0);
                    }

                    for (int a = 0; a < WATER_WHEEL.Length; a++)
                    {
                        WATER_WHEEL[a].GetComponent<ParticleEmitter>().emit = true;
                    }
                }
                else
                {
                    for (int a = 0; a < WATER_WHEEL.Length; a++)
                    {
                        WATER_WHEEL[a].GetComponent<ParticleEmitter>().emit = false;
                    }
                }

                // Each 50-frame tick adds about one frame's deltaTime plus an integer from -1 to 5
                // (average 2), so at 60 fps the 90 threshold is reached after about 45 ticks,
                // roughly 37 s.
                THUNDER_RND = THUNDER_RND + Time.deltaTime + UnityEngine.Random.Range(-1, 6);
            }
            //----------------//
            //ЛИДИЙСКИЕ ГРОМОВЕРЖЕСТВА//
            if (THUNDER_RND > 90 & THUNDER_active == 0 & hide_RAIN.HIDE_R == 0 & Time.timeScale == 1.1f)
            {
                // A strike also requires Time.timeScale to be exactly 1.1; it sets the flash to 2,
                // plays the thunder clip at the camera and resets the accumulator.
                THUNDER.SetActive(true);
                THUNDER.GetComponent<Light>().intensity = 2;
                AudioSource.PlayClipAtPoint(THUDNER_SND, Camera.main.transform.position);
                THUNDER_active = 1;
                THUNDER_RND = 0;
            }
            //--------------------//
            //МЕНЯЕМ ИНТЕНСИВНОСТЬ ДОЖДЯ//
            if (RAIN_FX.GetComponent<ParticleEmitter>().maxEmission > 40)
            {
                // Gusts and wheel spray objects are handled only while rain emission is above 40,
                // so not during the fade-in or fade-out.
                rain_velocity_rnd = UnityEngine.Random.Range(0, 200);

                if (rain_velocity_rnd == 1)
                {
                    rain_velocity = UnityEngine.Random.Range(-17, 17);
                    RAIN_FX.GetComponent<ParticleEmitter>().localVelocity = new Vector3(0, -50, rain_velocity);
                }

                // The first four spray objects are always on in heavy rain; the extra pair depends
                // on the body type.
                WATER_WHEEL[0].SetActive(true);
                WATER_WHEEL[1].SetActive(true);
                WATER_WHEEL[2].SetActive(true);
                WATER_WHEEL[3].SetActive(true);

                if (GAME.KUZOV_SELECT == 2) { WATER_WHEEL[4].SetActive(true); WATER_WHEEL[5].SetActive(true); }
                if (GAME.KUZOV_SELECT == 3) { WATER_WHEEL[6].SetActive(true); WATER_WHEEL[7].SetActive(true); }
                if (GAME.KUZOV_SELECT == 4) { WATER_WHEEL[8].SetActive(true); WATER_WHEEL[9].SetActive(true); }
            }
            //----------------------//
            if (WEATHER_TIMER < 10)
            {
                // In the last 10 timer units the rain fades: volume by 1/20 per second and
                // emission by 2 per second, so from 40 about 20 s.
                if (RAIN_FX.GetComponent<AudioSource>().volume > 0) { RAIN_FX.GetComponent<AudioSource>().volume -= Time.deltaTime / 20; }

                if (RAIN_FX.GetComponent<ParticleEmitter>().maxEmission > 0)
                {
                    RAIN_FX.GetComponent<ParticleEmitter>().minEmission -= Time.deltaTime * 2f;
                    RAIN_FX.GetComponent<ParticleEmitter>().maxEmission -= Time.deltaTime * 2f;
                }
            }
            else
            {
                // Before that, volume rises to 1 in about 20 s and emission to 40 in about 10 s.
                if (RAIN_FX.GetComponent<AudioSource>().volume < 1) { RAIN_FX.GetComponent<AudioSource>().volume += Time.deltaTime / 20; }

                if (RAIN_FX.GetComponent<ParticleEmitter>().maxEmission < 40)
                {
                    RAIN_FX.GetComponent<ParticleEmitter>().minEmission += Time.deltaTime * 4f;
                    RAIN_FX.GetComponent<ParticleEmitter>().maxEmission += Time.deltaTime * 4f;
                }
            }
        }
        else//ПОГОДА НЕ ДОЖДЬ//
        {
            // Without rain day and night ambient follow the sky's day and night flags.
            if (SKY.GetComponent<TOD_Sky>().IsDay)
            {
                DAY_AMBIENT.SetActive(true);
            }
            else
            {
                DAY_AMBIENT.SetActive(false);
            }

            if (SKY.GetComponent<TOD_Sky>().IsNight)
            {
                NIGHT_AMBIENT.SetActive(true);
            }
            else
            {
                NIGHT_AMBIENT.SetActive(false);
            }
        }
		
        //---------------------------//
        //--ЕСЛИ ДОЖДЬ КОНЧИЛСЯ--//
        if (RAIN_FX.GetComponent<ParticleEmitter>().maxEmission < 5 & WEATHER_TIMER < 3 & RAIN_ENABLE == 1)
        {
            // Rain ends once emission is below 5 and the timer below 3; the rain objects and spray
            // are switched off.
            RAIN_ENABLE = 0;
            RAIN_FX.SetActive(false);
            RAIN_FX.GetComponent<ParticleEmitter>().minEmission = 0;
            RAIN_FX.GetComponent<ParticleEmitter>().maxEmission = 0;

            for (int a = 0; a < WATER_WHEEL.Length; a++)
            {
                WATER_WHEEL[a].SetActive(false);
            }

            // Setting the timer to 0 starts weather rolls from the next frame.
            WEATHER_TIMER = 0;
        }
        //------КОНЕЦ ИССЯКАНИЯ ДОЖЖА-------//
        //------ЕСЛИ ТАЙМЕР НУЛЕВОЙ-------//
        if (WEATHER_TIMER == 0)
        {
            // Snow objects are switched off on every frame the timer is 0, which is how snow ends.
            SNOW_FX.SetActive(false);
            SNOW_FX2.SetActive(false);

            // This roll runs every frame while the timer is 0: a 1-in-50 chance (about 0.8 s on
            // average at 60 fps), or 1 in 10 while sleeping.
            if (SLEEP_SERVICE.SLP == 0)
            {
                WEATHER_RANDOM = UnityEngine.Random.Range(0, 50);
            }
            else
            {
                WEATHER_RANDOM = UnityEngine.Random.Range(0, 10);
            }

            //ЕСЛИ РАНДОМ НАМ ЧТО-ТО ВЫДАЛ//
            if (WEATHER_RANDOM == 1)
            {
                // A new clear or cloudy period lasts 40–59 timer units; rain and snow set 50–59
                // below.
                WEATHER_TIMER = UnityEngine.Random.Range(40, 60);

                // After rain or snow only 0–3 can be picked, so rain never follows itself
                // directly.
                if (!after_rain)
                {
                    WEATHER_SELECT = UnityEngine.Random.Range(0, 5);
                }
                else
                {
                    WEATHER_SELECT = UnityEngine.Random.Range(0, 4);
                }

                // GAME.RAIN_ 2 overrides that limit and picks 2–4, so one pick in three is rain or
                // snow.
                if (GAME.RAIN_ == 2) { WEATHER_SELECT = UnityEngine.Random.Range(2, 5); }

                // With RAIN_ == 0 a 4 survives only if coin is 0 and the second roll is 4 again: 1/5
                // × 1/2 × 1/5 = 1/50 instead of 1/5.
                if (GAME.RAIN_ == 0 & WEATHER_SELECT == 4)
                {
                    coin = UnityEngine.Random.Range(0, 2);
                    if (coin == 1) { WEATHER_SELECT = UnityEngine.Random.Range(0, 4); }
                    else { WEATHER_SELECT = UnityEngine.Random.Range(0, 5); }
                }

                //--------ЕСЛИ 1 ВЫПАЛО - ОБЛАЧНО--------//
                if (WEATHER_SELECT == 1)
                {
                    // Picks 1 and 2 run the same cloudy setup, and 0 and 3 the same clear one;
                    // with RAIN_ 1 and no rain before, clear and cloudy are 2/5 each and rain or
                    // snow 1/5.
                    after_rain = false;
                    SUN_LIGHT.flare = LENS;
                    RAIN_GLS1.SetActive(false);
                    RAIN_GLS2.SetActive(false);
                    WEATHER_STATUS = "CLOUDS";

                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        WEATHER_TEXT.GetComponent<Text>().text = "Облачно";
                    }
                    else
                    {
                        WEATHER_TEXT.GetComponent<Text>().text = "Cloudy";
                    }
                    //----//
                    RAIN_ENABLE = 0;
                    IMAGE_UI.GetComponent<Image>().sprite = CLOUD_IMG;
                    SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
                    SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Overcast;
                    // Rain emission and volume are zeroed so a later rain starts from its fade-in.
                    RAIN_FX.GetComponent<ParticleEmitter>().minEmission = 0;
                    RAIN_FX.GetComponent<ParticleEmitter>().maxEmission = 0;
                    RAIN_FX.GetComponent<AudioSource>().volume = 0;
                    RAIN_FX.SetActive(false);
                }
                //--------// 
                //--------ЕСЛИ 0 ВЫПАЛО - ЯСНО--------//
                if (WEATHER_SELECT == 0)
                {
                    SUN_LIGHT.flare = LENS;
                    after_rain = false;
                    RAIN_GLS1.SetActive(false);
                    RAIN_GLS2.SetActive(false);
                    WEATHER_STATUS = "CLEAR";

                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        WEATHER_TEXT.GetComponent<Text>().text = "Ясно";
                    }
                    else
                    {
                        WEATHER_TEXT.GetComponent<Text>().text = "Clear";
                    }
                    //----//
                    RAIN_ENABLE = 0;
                    IMAGE_UI.GetComponent<Image>().sprite = CLEAR_IMG;
                    SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
                    SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
                    RAIN_FX.GetComponent<ParticleEmitter>().minEmission = 0;
                    RAIN_FX.GetComponent<ParticleEmitter>().maxEmission = 0;
                    RAIN_FX.GetComponent<AudioSource>().volume = 0;
                    RAIN_FX.SetActive(false);
                }
                //--------// 
                //--------ЕСЛИ 2 ВЫПАЛО - ОБЛАЧНО--------//
                if (WEATHER_SELECT == 2)
                {
                    after_rain = false;
                    SUN_LIGHT.flare = LENS;
                    RAIN_GLS1.SetActive(false);
                    RAIN_GLS2.SetActive(false);
                    WEATHER_STATUS = "CLOUDS";

                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        WEATHER_TEXT.GetComponent<Text>().text = "Облачно";
                    }
                    else
                    {
                        WEATHER_TEXT.GetComponent<Text>().text = "Cloudy";
                    }
                    //----//
                    RAIN_ENABLE = 0;
                    IMAGE_UI.GetComponent<Image>().sprite = CLOUD_IMG;
                    SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
                    SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Overcast;
                    RAIN_FX.GetComponent<ParticleEmitter>().minEmission = 0;
                    RAIN_FX.GetComponent<ParticleEmitter>().maxEmission = 0;
                    RAIN_FX.GetComponent<AudioSource>().volume = 0;
                    RAIN_FX.SetActive(false);
                }
                //--------// 
                //--------ЕСЛИ 3 ВЫПАЛО - ЯСНО--------//
                if (WEATHER_SELECT == 3)
                {
                    after_rain = false;
                    SUN_LIGHT.flare = LENS;
                    RAIN_GLS1.SetActive(false);
                    RAIN_GLS2.SetActive(false);
                    WEATHER_STATUS = "CLEAR";

                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        WEATHER_TEXT.GetComponent<Text>().text = "Ясно";
                    }
                    else
                    {
                        WEATHER_TEXT.GetComponent<Text>().text = "Clear";
                    }
                    //----//
                    RAIN_ENABLE = 0;
                    IMAGE_UI.GetComponent<Image>().sprite = CLEAR_IMG;
                    SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
                    SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
                    RAIN_FX.GetComponent<ParticleEmitter>().minEmission = 0;
                    RAIN_FX.GetComponent<ParticleEmitter>().maxEmission = 0;
                    RAIN_FX.GetComponent<AudioSource>().volume = 0;
                    RAIN_FX.SetActive(false);
                }
                //--------// 
                //--------ЕСЛИ 4 ВЫПАЛО - ДОЖДЬ--------//
                if (WEATHER_SELECT == 4)
                {
                    // On normal maps pick 4 starts rain: RAIN_ENABLE 1, storm sky, rain glass
                    // objects on, and rain particles with a random sideways speed from -17 to 16.
                    if (!MAP_CHANGER.CURRENT_MAP_SNOW)
                    {
                        after_rain = true;
                        SUN_LIGHT.flare = LENS_;
                        AIR_BALLONS.SetActive(false);
                        // Rain replaces the 40–59 timer set above with 50–59.
                        WEATHER_TIMER = UnityEngine.Random.Range(50, 60);
                        RAIN_GLS1.SetActive(true);
                        RAIN_GLS2.SetActive(true);
                        WEATHER_STATUS = "RAIN";

                        if (GAME.LANGUAGE == "RUSSIAN")
                        {
                            WEATHER_TEXT.GetComponent<Text>().text = "Дождь";
                        }
                        else
                        {
                            WEATHER_TEXT.GetComponent<Text>().text = "Rain";
                        }

                        //ВКЛЮЧАЕМ ДОЖДЬ//
                        RAIN_ENABLE = 1;
                        RAIN_FX.SetActive(true);
                        rain_velocity = UnityEngine.Random.Range(-17, 17);
                        RAIN_FX.GetComponent<ParticleEmitter>().localVelocity = new Vector3(0, -50, rain_velocity);
                        IMAGE_UI.GetComponent<Image>().sprite = RAIN_IMG;
                        // The sky's weather type is set to Storm for rain, while clear, cloudy and
                        // snow picks use Clear.
                        SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Storm;
                        SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
                        //----------------// 
                    }
                    else
                    {
                        // On snow maps a roll of 1 out of 0–3 (1 in 4) makes a blizzard with
                        // SNOW_FX2; the other three give ordinary snow with SNOW_FX.
                        int snowstorm_roll = UnityEngine.Random.Range(0, 4);
                        if (snowstorm_roll == 1)
                        {
                            after_rain = true;
                            SUN_LIGHT.flare = LENS_;
                            AIR_BALLONS.SetActive(false);
                            WEATHER_TIMER = UnityEngine.Random.Range(50, 60);
                            // Snow leaves RAIN_ENABLE as it is, so rain effects stay off; it ends
                            // when the timer reaches 0 and the snow objects are switched off.
                            WEATHER_STATUS = "SNOW";

                            if (GAME.LANGUAGE == "RUSSIAN")
                            {
                                WEATHER_TEXT.GetComponent<Text>().text = "Метель";
                            }
                            else
                            {
                                WEATHER_TEXT.GetComponent<Text>().text = "Snowstorm";
                            }
                           
                            SNOW_FX2.SetActive(true);
                            IMAGE_UI.GetComponent<Image>().sprite = SNOW_IMG;
                            SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
                            SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
                            
                        }
                        else
                        {
                            // Ordinary snow uses the same status, timer and flare as the blizzard
                            // and differs only in its particle object and label.
                            after_rain = true;
                            SUN_LIGHT.flare = LENS_;
                            AIR_BALLONS.SetActive(false);
                            WEATHER_TIMER = UnityEngine.Random.Range(50, 60);
                            WEATHER_STATUS = "SNOW";

                            if (GAME.LANGUAGE == "RUSSIAN")
                            {
                                WEATHER_TEXT.GetComponent<Text>().text = "Снег";
                            }
                            else
                            {
                                WEATHER_TEXT.GetComponent<Text>().text = "Snow";
                            }

                            SNOW_FX.SetActive(true);
                            IMAGE_UI.GetComponent<Image>().sprite = SNOW_IMG;
                            SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
                            SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
                            
                        }
                    }
                }
                //--------//
                //--конец блока поиска выбора погоды--//
            }
            //-------------//
            //---КОНЕЦ ЕСЛИ ТАЙМЕР НУЛЬ--//
        }
        //-------------------------//
    }
}
