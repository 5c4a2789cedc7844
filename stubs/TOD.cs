// Stand-in for the time of day add-on (TOD_*): GAME_HOUR is the clock the scripts read, in whole hours (the HUD
// shows it as "H:00"). The clock runs with game time at DayLengthInMinutes per day; SET_HOUR = 1 moves it on one
// hour and ADD_18HOUR = 1 moves it on 18 hours, each flag going back to 0 once done. TOD_Sky says day or night by
// the hour and records the light it is given; TOD_Weather holds the weather and clouds. Nothing is rendered.
using UnityEngine;

public enum TOD_WeatherType { Custom, Clear, Storm, Dust, Fog }
public enum TOD_CloudType { Custom, None, Few, Scattered, Broken, Overcast }

public class TOD_Time : MonoBehaviour
{
    public static float GAME_HOUR = 12f;
    public static int SET_HOUR;
    public static int ADD_18HOUR;
    public float DayLengthInMinutes = 24f;
    /// <summary>The time within the hour; it starts again from an hour set from outside.</summary>
    private float clock = -1f;

    private void LateUpdate()
    {
        if (Mathf.Floor(clock) != GAME_HOUR) clock = GAME_HOUR;
        float hour = clock + Time.deltaTime * 24f / (DayLengthInMinutes * 60f);
        if (SET_HOUR == 1) { hour += 1f; SET_HOUR = 0; }
        if (ADD_18HOUR == 1) { hour += 18f; ADD_18HOUR = 0; }
        clock = hour % 24f;
        GAME_HOUR = Mathf.Floor(clock);
    }
}

public class TOD_Sky : MonoBehaviour
{
    private static TOD_Sky instance;
    public static TOD_Sky Instance { get { return instance ? instance : FindObjectOfType<TOD_Sky>(); } }
    /// <summary>The light set last: "SNOW" or "SUMMER".</summary>
    public string LIGHT = "";
    public bool IsDay { get { return TOD_Time.GAME_HOUR >= 6f && TOD_Time.GAME_HOUR < 18f; } }
    public bool IsNight { get { return !IsDay; } }

    private void Awake() { instance = this; }
    public void SET_LIGHT_SNOW() { LIGHT = "SNOW"; }
    public void SET_LIGHT_SUMMER() { LIGHT = "SUMMER"; }
}

public class TOD_Weather : MonoBehaviour
{
    public TOD_WeatherType Weather = TOD_WeatherType.Clear;
    public TOD_CloudType Clouds = TOD_CloudType.None;
}
