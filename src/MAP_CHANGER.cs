/*
 * Switches the world between the summer map and the snow map using additive scenes, and runs the
 * puzzle-collection screen. At startup, Start reads the saved CURRENT_MAP preference and enables
 * the matching objects, weather and lighting. LOAD_SUMMERMAP and LOAD_SNOWMAP handle switching
 * during play: each resets the passenger and mission services, destroys MAFIA objects, unloads the
 * other map's zone scenes, loads its own base scene, moves the ZIL130 object, saves the player's
 * pose to PlayerPrefs and reapplies the suspension. Update watches the static PUZZLE_FOUND flag to
 * freeze time and show the puzzle, and CLOSE_PUZZLE undoes that freeze.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class MAP_CHANGER : MonoBehaviour
{


    public GameObject RCC_cAM;
    public GameObject PUZZLE2;
    public GameObject PUZZLE;
    public GameObject PUZZLE_UI;
    public Text PUZZLE_TEXT;
    public GameObject UI_BUTTONS;
    public GameObject UI_BRAKE;


    public GameObject ZIL_FORMAP_SNOW, ZIL_FORMAP_SNOW2;
    public GameObject CAR_TRAFFIC_SUMMER;
    public GameObject CAR_WAYPOINT_SUMMER;
    public GameObject USHANKA;
    /// <summary>
    /// Static, so other classes can check which map is active; Update uses it to override the
    /// daytime ambient light on the snow map.
    /// </summary>
    public static bool CURRENT_MAP_SNOW;
    public GameObject GAME_MANAGMENT;
    public GameObject SKY;
    public GameObject OLD_TERRAIN;
    public GameObject OLD_ROAD;
    public GameObject ZIL130;
    public GameObject TOD_SKY;
    public GameObject AIR_LINERS;
    bool load_on_start;

    /// <summary>
    /// Update consumes this flag: when it is true, the puzzle view opens once and the flag is
    /// cleared at the end of that frame.
    /// </summary>
    public static bool PUZZLE_FOUND;

    void Start()
    {
        PUZZLE_FOUND = false;

        if (load_on_start == false)
        {


            // PlayerPrefs.GetInt returns 0 for a key that has never been set, so a fresh install
            // starts on the summer map; only the value 1 selects snow.
            if (PlayerPrefs.GetInt("CURRENT_MAP") == 1)
            {

                // On the snow map these objects sit at x 0, and on the summer map at x -17.1; the
                // two z values differ by 0.01.
                ZIL_FORMAP_SNOW.transform.localPosition = new Vector3(0f, 50f, -9.89f);
                ZIL_FORMAP_SNOW2.transform.localPosition = new Vector3(0f, 50f, -9.9f);

                CAR_WAYPOINT_SUMMER.SetActive(false);

                CURRENT_MAP_SNOW = true;
                // Additive mode keeps the current scene loaded and adds the snow island on top of
                // it, so the summer-only objects are switched off by hand below.
                SceneManager.LoadSceneAsync("SNOW_ISLAND", LoadSceneMode.Additive);
                USHANKA.SetActive(true);
                CAR_TRAFFIC_SUMMER.SetActive(false);
                OLD_TERRAIN.SetActive(false);
                OLD_ROAD.SetActive(false);
                AIR_LINERS.SetActive(false);

                GAME_MANAGMENT.GetComponent<WEATHER_CONTROL>().TEMPERATURE_CONTROL(true);
                GAME_MANAGMENT.GetComponent<WEATHER_CONTROL>().CHANGE_TO_SNOW();
                SKY.GetComponent<TOD_Sky>().SET_LIGHT_SNOW();
            }
            else
            {

                ZIL_FORMAP_SNOW.transform.localPosition = new Vector3(-17.1f, 50f, -9.89f);
                ZIL_FORMAP_SNOW2.transform.localPosition = new Vector3(-17.1f, 50f, -9.9f);

                CAR_WAYPOINT_SUMMER.SetActive(true);
                CAR_TRAFFIC_SUMMER.SetActive(true);
                USHANKA.SetActive(false);
                CURRENT_MAP_SNOW = false;
                OLD_TERRAIN.SetActive(true);
                OLD_ROAD.SetActive(true);
                AIR_LINERS.SetActive(true);
                GAME_MANAGMENT.GetComponent<WEATHER_CONTROL>().TEMPERATURE_CONTROL(true);
                GAME_MANAGMENT.GetComponent<WEATHER_CONTROL>().CHANGE_TO_SUMMER();
                SKY.GetComponent<TOD_Sky>().SET_LIGHT_SUMMER();
            }



            load_on_start = true;
        }
    }

    public void LOAD_SUMMERMAP()
    {

        // Restarting these services and destroying MAFIA objects first clears anything tied to the
        // map being left before its scenes unload.
        FindObjectOfType<PASSENGER_SERVICE>().Start();
        FindObjectOfType<MISSION_MANAGER>().CANCEL();
        FindObjectOfType<MISSION_MANAGER>().Start();
        GameObject[] GO_MAFIA = GameObject.FindGameObjectsWithTag("MAFIA");
        foreach (GameObject _GO_MAFIA in GO_MAFIA)
        {
            Destroy(_GO_MAFIA);
        }

        // Each snow-map zone scene is unloaded only if it is loaded, because unloading a scene
        // that is not loaded is invalid.
        if (SceneManager.GetSceneByName("FABRICA").isLoaded)
        {
            SceneManager.UnloadSceneAsync("FABRICA");
        }
        if (SceneManager.GetSceneByName("METESTATION").isLoaded)
        {
            SceneManager.UnloadSceneAsync("METESTATION");
        }
        if (SceneManager.GetSceneByName("S_GOROD").isLoaded)
        {
            SceneManager.UnloadSceneAsync("S_GOROD");
        }
        if (SceneManager.GetSceneByName("S_SEAPORT").isLoaded)
        {
            SceneManager.UnloadSceneAsync("S_SEAPORT");
        }

        if (SceneManager.GetSceneByName("S_VILLAGE").isLoaded)
        {
            SceneManager.UnloadSceneAsync("S_VILLAGE");
        }

        if (SceneManager.GetSceneByName("S_VILLAGE2").isLoaded)
        {
            SceneManager.UnloadSceneAsync("S_VILLAGE2");
        }

        if (SceneManager.GetSceneByName("SEVER_OILBASE").isLoaded)
        {
            SceneManager.UnloadSceneAsync("SEVER_OILBASE");
        }



        // The summer base scene is loaded only if it is missing, which avoids a second copy when
        // this is called while already on summer.
        if (!SceneManager.GetSceneByName("SEA_PORT").isLoaded)
        {
            SceneManager.LoadSceneAsync("SEA_PORT", LoadSceneMode.Additive);
        }

        ZIL_FORMAP_SNOW.transform.localPosition = new Vector3(-17.1f, 50f, -9.89f);
        ZIL_FORMAP_SNOW2.transform.localPosition = new Vector3(-17.1f, 50f, -9.9f);

        CAR_WAYPOINT_SUMMER.SetActive(true);
        CAR_TRAFFIC_SUMMER.SetActive(true);
        USHANKA.SetActive(false);
        CURRENT_MAP_SNOW = false;
       
        if (SceneManager.GetSceneByName("SNOW_ISLAND").isLoaded)
        {
            SceneManager.UnloadSceneAsync("SNOW_ISLAND");
        }
       
        AIR_LINERS.SetActive(true);
        // The ZIL130 object is moved to a fixed summer-map position facing yaw 183.2.
        ZIL130.gameObject.transform.position = new Vector3(2966.13f, -16f, 35.36f);
        ZIL130.gameObject.transform.rotation = Quaternion.Euler(0, 183.2f, 0);

        // Saves the player's current pose, with y raised by 0.1, under the keys that hold the
        // position.
        PlayerPrefs.SetFloat("POS_X", GAME.PLAYER.transform.position.x);
        PlayerPrefs.SetFloat("POS_Y", GAME.PLAYER.transform.position.y + 0.1f);
        PlayerPrefs.SetFloat("POS_Z", GAME.PLAYER.transform.position.z);
        PlayerPrefs.SetFloat("ROT", GAME.PLAYER.transform.rotation.eulerAngles.y);
        PlayerPrefs.Save();
        OLD_TERRAIN.SetActive(true);
        OLD_ROAD.SetActive(true);
        // Reapplies the suspension settings once the map objects have been switched.
        FindObjectOfType<PODVES_CHANGE>().APPLY();
    }

    public void LOAD_SNOWMAP()
    {

        FindObjectOfType<PASSENGER_SERVICE>().Start();
        FindObjectOfType<MISSION_MANAGER>().CANCEL();
        FindObjectOfType<MISSION_MANAGER>().Start();
        GameObject[] GO_MAFIA = GameObject.FindGameObjectsWithTag("MAFIA");
        foreach (GameObject _GO_MAFIA in GO_MAFIA)
        {
            Destroy(_GO_MAFIA);
        }
        ZIL_FORMAP_SNOW.transform.localPosition = new Vector3(0f, 50f, -9.89f);
        ZIL_FORMAP_SNOW2.transform.localPosition = new Vector3(0f, 50f, -9.9f);

        CAR_WAYPOINT_SUMMER.SetActive(false);
        CAR_TRAFFIC_SUMMER.SetActive(false);
        USHANKA.SetActive(true);


        // Unloads whichever summer zone scenes are loaded, including the SEA_PORT base scene that
        // LOAD_SUMMERMAP loads.
        if (SceneManager.GetSceneByName("GOROD").isLoaded)
        {
            SceneManager.UnloadSceneAsync("GOROD");
        }
        if (SceneManager.GetSceneByName("BEACH").isLoaded)
        {
            SceneManager.UnloadSceneAsync("BEACH");
        }
        if (SceneManager.GetSceneByName("BEACH2").isLoaded)
        {
            SceneManager.UnloadSceneAsync("BEACH2");
        }
        if (SceneManager.GetSceneByName("CARRERS").isLoaded)
        {
            SceneManager.UnloadSceneAsync("CARRERS");
        }
        if (SceneManager.GetSceneByName("FOREST_ZONE1").isLoaded)
        {
            SceneManager.UnloadSceneAsync("FOREST_ZONE1");
        }
        if (SceneManager.GetSceneByName("FOREST_ZONE2").isLoaded)
        {
            SceneManager.UnloadSceneAsync("FOREST_ZONE2");
        }
        if (SceneManager.GetSceneByName("GORA").isLoaded)
        {
            SceneManager.UnloadSceneAsync("GORA");
        }
        if (SceneManager.GetSceneByName("GOROD2").isLoaded)
        {
            SceneManager.UnloadSceneAsync("GOROD2");
        }
        if (SceneManager.GetSceneByName("MILITARY").isLoaded)
        {
            SceneManager.UnloadSceneAsync("MILITARY");
        }
        if (SceneManager.GetSceneByName("OIL_BASE").isLoaded)
        {
            SceneManager.UnloadSceneAsync("OIL_BASE");
        }
        if (SceneManager.GetSceneByName("SEA_PORT").isLoaded)
        {
            SceneManager.UnloadSceneAsync("SEA_PORT");
        }
        if (SceneManager.GetSceneByName("STROYKA").isLoaded)
        {
            SceneManager.UnloadSceneAsync("STROYKA");
        }
        if (SceneManager.GetSceneByName("VILLAGE").isLoaded)
        {
            SceneManager.UnloadSceneAsync("VILLAGE");
        }
        if (SceneManager.GetSceneByName("VILLAGE2").isLoaded)
        {
            SceneManager.UnloadSceneAsync("VILLAGE2");
        }
        CURRENT_MAP_SNOW = true;
        if (!SceneManager.GetSceneByName("SNOW_ISLAND").isLoaded)
        {
            SceneManager.LoadSceneAsync("SNOW_ISLAND", LoadSceneMode.Additive);
        }
        AIR_LINERS.SetActive(false);
        // The ZIL130 object is moved to a fixed snow-map position facing yaw 4.768.
        ZIL130.gameObject.transform.position = new Vector3(5555.39f, 11f, 1734.24f);
        ZIL130.gameObject.transform.rotation = Quaternion.Euler(0, 4.768f, 0);

        PlayerPrefs.SetFloat("POS_X", GAME.PLAYER.transform.position.x);
        PlayerPrefs.SetFloat("POS_Y", GAME.PLAYER.transform.position.y + 0.1f);
        PlayerPrefs.SetFloat("POS_Z", GAME.PLAYER.transform.position.z);
        PlayerPrefs.SetFloat("ROT", GAME.PLAYER.transform.rotation.eulerAngles.y);
        PlayerPrefs.Save();
        OLD_TERRAIN.SetActive(false);
        OLD_ROAD.SetActive(false);
        FindObjectOfType<PODVES_CHANGE>().APPLY();
    }




    public void CLOSE_CLOSE_PUZZLE()
    {

        PUZZLE_UI.SetActive(false);

    }

    public void CLOSE_PUZZLE()
    {
        RCC_cAM.GetComponent<RCC_Camera>().enabled = true;
        // Restores time from the near-zero freeze set in Update.
        Time.timeScale = 1.1f;
        UI_BUTTONS.SetActive(true);
        UI_BRAKE.GetComponent<Image>().enabled = true;
        PUZZLE.SetActive(false);
        PUZZLE2.SetActive(false);
        PUZZLE_UI.SetActive(false);
        // Non-premium players see an ad on closing: a rewarded ad if one is ready, otherwise a
        // video ad.
        if (!MENU_MANAGER.PREMIUM_VERSION)
        {
            if (GameADS.IsReadyRewarded)
            {
                GameADS.ShowRewarded(() => { });
            }
            else
            {
                GameADS.ShowVideo();

            }
        }
    }
    /// <summary>
    /// Runs the camera's CHG call, waits, then disables the camera. Real time is used because
    /// Update drops timeScale to 0.0001; a scaled 0.3 second wait would last 0.3 / 0.0001 = 3000
    /// real seconds.
    /// </summary>
    IEnumerator SHOW()
    {


        RCC_cAM.GetComponent<RCC_Camera>().CHG();
        yield return new WaitForSecondsRealtime(0.3f);
        RCC_cAM.GetComponent<RCC_Camera>().enabled = false;
    }

    /// <summary>
    /// Recounted from zero each time the puzzle opens, so the total always matches the saved
    /// preferences.
    /// </summary>
    int parts_found = 0;
    void Update()
    {

        if (PUZZLE_FOUND == true)
        {
            StartCoroutine(SHOW());



            // A near-zero timeScale is used to freeze play, and CLOSE_PUZZLE sets it back.
            Time.timeScale = 0.0001f;

            UI_BUTTONS.SetActive(false);
            UI_BRAKE.GetComponent<Image>().enabled = false;

            PUZZLE.SetActive(true);
            PUZZLE2.SetActive(true);
            parts_found = 0;

            // Checks the keys PAZL_PART0 through PAZL_PART24, and each one stored as 1 adds one to
            // the count.
            for (int i = 0; i < 25; i++)
            {

                if (PlayerPrefs.GetInt("PAZL_PART" + i) == 1)
                {

                    parts_found = parts_found + 1;



                }
            }
            PUZZLE_TEXT.text = parts_found + " / 24";

            // The completion panel opens only when the count equals exactly 24; for example, 23
            // found shows "23 / 24" and no panel.
            if (parts_found == 24)
            {
                PUZZLE_UI.SetActive(true);
            }


            // Clearing the flag makes this block run once per find instead of on every frame.
            PUZZLE_FOUND = false;
        }
        // Checked every frame, so this fixed ambient colour applies throughout snow-map daytime.
        if (CURRENT_MAP_SNOW == true && SKY.GetComponent<TOD_Sky>().IsDay == true)
        {
            RenderSettings.ambientLight = new Color(0.511f, 0.61f, 0.669f);
        }

    }
}
