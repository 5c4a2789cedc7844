/*
 * Runs the wash menu and the wash itself. OnEnable resets the service toggles and greets by
 * in-game hour; Update reprices the chosen services every frame and holds the car and a fixed
 * camera pose at the wash chosen by map and WASH_CITY. Once Start_WASH has charged the total and
 * set WASH_START, Update fades rust and dirt while a progress bar fills. Completion restores the
 * menu with a thank-you text, saves, and locks the main wash so it cannot be bought twice in one
 * visit.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;
using UnityEngine.Monetization;
using UnityEngine.SocialPlatforms;

public class WASH_SERVICE_ : MonoBehaviour 
{
    
    public GameObject CAMERA;
    public GameObject PLAYER;
    public GameObject THIS_UI;
    public GameObject WASH_UI;
    public Button START;

    public Text WELCOME_TEXT;

    public Toggle MAIN_WASH;
    public Toggle CORROSION;
    public Toggle ANTI_DIRT;

    public Text PLAYER_MONEY;
    public Text ITOGO;

	public Image PROGRESS_;

	public static bool WASH_START_;

/// <summary>
/// Total price, rebuilt by Update every frame.
/// </summary>
private int itogo_;

private int MAIN_WASH_;
private int CORROSION_;
private int ANTI_DIRT_;

public Material RUST_KUZOV;

public Material DIRT_MAT_KUZOV;
public Material DIRT_MAT_ZIL;
public Material MAT_ZIL;
public Material DIRT_MAT_WHEEL;
public Material STEKLO;

private float timer_wash;

private bool WASH_START;

/// <summary>
/// Camera pose index kept in 0 to 2 by CHANGE_VIEW; it is not reset on enable, so the last chosen
/// pose carries over.
/// </summary>
private int VIEW;

private float rust_;

public static bool WASH_CITY;

public void Start_WASH()
{
	THIS_UI.SetActive (false);
	WASH_UI.SetActive (true);
	WASH_START = true;
	// Charges the total Update last computed; Update enables START only when GAME.PLAYER_MONEY is
	// at least that total.
	GAME.PLAYER_MONEY -= itogo_;
	WASH_START_ = true;

}

void OnEnable () 
{
MAIN_WASH.interactable = true;
itogo_ = 0;
if (GAME.LANGUAGE == "RUSSIAN")
	{
// For whole hours, 7 to 11 give morning, 12 to 18 day, 19 to 23 evening and 0 to 6 night; hour 6
// fails the first test and falls into night.
if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
	{
	WELCOME_TEXT.text = "Доброе утро! Сеть Автомоек 24 приветствует вас! Что вас интересует?";
	}
if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
	{
	WELCOME_TEXT.text = "Добрый день! Сеть Автомоек 24 приветствует вас! Что вас интересует?";
	}
if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
	{
	WELCOME_TEXT.text = "Добрый вечер! Сеть Автомоек 24 приветствует вас! Что вас интересует?";
	}
if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7 )
	{
	WELCOME_TEXT.text = "Доброй ночи! Сеть Автомоек 24 приветствует вас! Что вас интересует?";
	}
	}
else
	{
if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
	{
	WELCOME_TEXT.text = "Good morning! Carwash Network 24 welcomes you! What are you interested in?";
	}
if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
	{
	WELCOME_TEXT.text = "Good day! Carwash Network 24 welcomes you! What are you interested in?";
	}
if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
	{
	WELCOME_TEXT.text = "Good evening! Carwash Network 24 welcomes you! What are you interested in?";
	}
if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7 )
	{
	WELCOME_TEXT.text = "Good night! Carwash Network 24 welcomes you! What are you interested in?";
	}
	}
	// Main wash starts selected and the extras cleared; an anti-dirt coating already owned gets
	// its toggle forced on and locked below.
	MAIN_WASH.isOn = true;
CORROSION.isOn = false;
ANTI_DIRT.isOn = false;

if (GAME.PLAYER_MONEY <0)
	{
	PLAYER_MONEY.GetComponent<UnityEngine.UI.Text> ().color = new Color (1f, 0f, 0f);
	}
	else
	{
	PLAYER_MONEY.GetComponent<UnityEngine.UI.Text> ().color = new Color (1f, 1f, 1f);
	}

// Only exactly zero rust locks corrosion here; Update then locks it for any rust below 0.1.
if (GAME.RUST_LEVEL == 0)
	{
	CORROSION.interactable = false;
	}
	else
	{
		CORROSION.interactable = true;
	}

if (GAME.ANTI_DIRT > 0)
	{
		ANTI_DIRT.isOn = true;
	ANTI_DIRT.interactable = false;
}else
{
	ANTI_DIRT.interactable = true;
}
}

public void CHANGE_VIEW()
{
// Cycles 0, 1, 2, 0; Update reads VIEW every frame to place the camera.
VIEW += 1;
if (VIEW > 2)
{
VIEW = 0;
}
}

void Update()
{

if (Time.frameCount%50==0)
{
if (GAME.LANGUAGE == "RUSSIAN")
{
	PLAYER_MONEY.text = string.Empty + GAME.PLAYER_MONEY + " Руб";
}
else
{
	PLAYER_MONEY.text = string.Empty + GAME.PLAYER_MONEY + " Rub";
}

if (GAME.PLAYER_MONEY <0)
	{
	PLAYER_MONEY.GetComponent<UnityEngine.UI.Text> ().color = new Color (1f, 0f, 0f);
	}
	else
	{
	PLAYER_MONEY.GetComponent<UnityEngine.UI.Text> ().color = new Color (1f, 1f, 1f);
	}

}
// Forced on every frame, so the player cannot deselect the main wash.
MAIN_WASH.isOn = true;

// Three wash sites: the city wash and the other wash on the normal map, and one on the snow map,
// each with three camera poses.
if (MAP_CHANGER.CURRENT_MAP_SNOW == false)
{
if (WASH_CITY == true)
{
if (VIEW == 0)
{
CAMERA.transform.position = new Vector3(1835.57f, 11.5f, 1492f);
CAMERA.transform.rotation = Quaternion.Euler (13.3f, -104.5f, 0f);
}
if (VIEW == 1)
{
CAMERA.transform.position = new Vector3(1818f, 11f, 1490.2f);
CAMERA.transform.rotation = Quaternion.Euler (14.6f, -268.76f, 0f);
}
if (VIEW == 2)
{
CAMERA.transform.position = new Vector3(1833f, 9f, 1490.5f);
CAMERA.transform.rotation = Quaternion.Euler (-2.5f, -90f, 0f);
}

// Disables the chase camera, freezes rotation and X/Z position while leaving Y free, then snaps
// heading and lane; repeated every frame, this holds the car in the bay until QUIT_ in
// WASH_SERVICE releases it.
CAMERA.GetComponent<RCC_Camera>().enabled = false;
PLAYER.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
PLAYER.transform.rotation = Quaternion.Euler (0f, 90f, 0f);
PLAYER.transform.position = new Vector3(PLAYER.transform.position.x, PLAYER.transform.position.y, 1490.4f);

}
else
{
if (VIEW == 0)
{
CAMERA.transform.position = new Vector3(1267f, 17.3f, 116.8f);
CAMERA.transform.rotation = Quaternion.Euler (0f, -280f, 0f);
}
if (VIEW == 1)
{
CAMERA.transform.position = new Vector3(1281f, 18f, 118.1f);
CAMERA.transform.rotation = Quaternion.Euler (0f, -91f, 0f);
}
if (VIEW == 2)
{
CAMERA.transform.position = new Vector3(1267.42f, 16f, 118.1f);
CAMERA.transform.rotation = Quaternion.Euler (0f, 90f, 0f);
}

CAMERA.GetComponent<RCC_Camera>().enabled = false;
PLAYER.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
PLAYER.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
PLAYER.transform.position = new Vector3(PLAYER.transform.position.x, PLAYER.transform.position.y, 118.1f);
}
}
else
{
if (VIEW == 0)
{
CAMERA.transform.position = new Vector3(6549.773f, 45.0721f, 2246.047f);
CAMERA.transform.rotation = Quaternion.Euler (2.096f, -10.196f, -1.71f);
}
if (VIEW == 1)
{
CAMERA.transform.position = new Vector3(6549.773f, 46f, 2266.8f);
CAMERA.transform.rotation = Quaternion.Euler (12.8f, 192.4f, -0.4f);
}
if (VIEW == 2)
{
CAMERA.transform.position = new Vector3(6548.15f, 43.2f, 2251f);
CAMERA.transform.rotation = Quaternion.Euler (-6f, 357f, -0.08f);
}

CAMERA.GetComponent<RCC_Camera>().enabled = false;
PLAYER.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
PLAYER.transform.rotation = Quaternion.Euler (0f, 177.55f, 0f);
PLAYER.transform.position = new Vector3(6547.69f, PLAYER.transform.position.y, 2257.06f);

}
if (WASH_START == true)
{
    if (timer_wash < 1f)
    {
    Camera.main.GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>().enabled = false;
	// Progress grows by 1/35 per second, so a full wash takes about 35 s and completes once past
	// 0.98, about 34.3 s in.
	timer_wash += (Time.deltaTime/35);
	if (CORROSION.isOn)
	{
	// Rust alpha falls 0.1 per second and dirt alphas 0.05 per second, so full rust (1) fades in
	// 10 s and full dirt in 20 s, both inside the wash time.
	GAME.RUST_LEVEL -= Time.deltaTime / 10f;
	RUST_KUZOV.color = new Color (1f, 1f, 1f, GAME.RUST_LEVEL);
	}

	//graz
    GAME.KUZOV_DIRT_ALPHA -= Time.deltaTime / 20f;
    GAME.ZIL_DIRT_ALPHA -= Time.deltaTime / 20f;
    GAME.WHEELS_DIRT_ALPHA -= Time.deltaTime / 20f;
    
    DIRT_MAT_KUZOV.color = new Color (1f, 1f, 1f, GAME.KUZOV_DIRT_ALPHA);
    DIRT_MAT_ZIL.color = new Color (1f, 1f, 1f, GAME.ZIL_DIRT_ALPHA);
    DIRT_MAT_WHEEL.color = new Color (1f, 1f, 1f, GAME.WHEELS_DIRT_ALPHA);
    STEKLO.color = new Color (1f, 1f, 1f, GAME.ZIL_DIRT_ALPHA);
    
    // Saved dirt is zeroed on every frame of the wash, not only at the end.
    PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", 0f);
    PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", 0f);
    PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", 0f);

	if (ANTI_DIRT.isOn)
	{
	// Later in this same frame Update sees GAME.ANTI_DIRT above 0 and locks the toggle, so its
	// 1300 drops out of itogo_ after it has been charged.
	GAME.ANTI_DIRT = 1f;
	}

	PROGRESS_.fillAmount = timer_wash;

    if (timer_wash > 0.98)
	{
		if (Social.localUser.authenticated == true)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER",100,(bool success) => {});
        }

		if (MENU_MANAGER.PREMIUM_VERSION == false)
{
	// With int bounds the upper value is excluded, so r_g is 0 or 1 and about half of completed
	// washes show a video for non-premium players.
	int r_g = Random.Range (0, 2);
	if (r_g == 1)
	{
	GameADS.ShowVideo ();
	}
}
	if (CORROSION.isOn)
	{
	WEATHER_CONTROL.CHANGE_TYPE_RUST = true;
	GAME.RUST_LEVEL = 0f;
	PlayerPrefs.SetFloat("PLAYER_RUST", 0f);
	RUST_KUZOV.color = new Color (1f, 1f, 1f, GAME.RUST_LEVEL);
	}

PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", 0f);
PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", 0f);
PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", 0f);
PlayerPrefs.Save();
        if (GAME.LANGUAGE == "RUSSIAN")
        {
        WELCOME_TEXT.text = "Спасибо за выбор нашей Автомойки, будем ждать вас еще!";
        }
        else
        {
        WELCOME_TEXT.text = "Thank you for choosing our car wash, we will wait for you again!";
        }

        GAME.SAVE_GAME = true;
		WASH_START_ = false;
        WASH_START = false;
    THIS_UI.SetActive(true);
    WASH_UI.SetActive(false);

    timer_wash = 0f;
        // Locking the main wash drops its 400 from the price and keeps START disabled until
        // OnEnable runs again.
        MAIN_WASH.interactable = false;
        MAIN_WASH.isOn = true;
        
	
	}
}
}

// Example: 3000 Rub with main wash plus corrosion (400 + 1600 = 2000) enables START, 1500 does
// not.
if (GAME.PLAYER_MONEY >= itogo_ & MAIN_WASH.interactable == true)
	{
	START.interactable = true;
	}
	else
	{
	START.interactable = false;
	}


	if (GAME.RUST_LEVEL < 0.1f)
	{
	CORROSION.interactable = false;
	}
	else
	{
		CORROSION.interactable = true;
	}


if (GAME.ANTI_DIRT > 0)
	{
		ANTI_DIRT.isOn = true;
	ANTI_DIRT.interactable = false;
}else
{
	ANTI_DIRT.interactable = true;
}
// An extra is charged only when it is both on and interactable, so an owned anti-dirt coating
// shows as on but costs nothing.
if (CORROSION.isOn == true & CORROSION.interactable == true)
{
	CORROSION_ = 1600;
}
else
{
	CORROSION_ = 0;
}
if (ANTI_DIRT.isOn == true & ANTI_DIRT.interactable == true)
{
	ANTI_DIRT_ = 1300;
}
else
{
	ANTI_DIRT_ = 0;
}
if (MAIN_WASH.interactable == true)
{
	MAIN_WASH_ = 400;
}
else
{
	MAIN_WASH_ = 0;
}

itogo_ = MAIN_WASH_ + CORROSION_ + ANTI_DIRT_;
if (GAME.LANGUAGE == "RUSSIAN")
{
	ITOGO.text = string.Empty + itogo_ + " Руб";
}
else
{
	ITOGO.text = string.Empty + itogo_ + " Rub";
}
}
}
