// Stand-in for the car controller add-on (RCC_*): components that hold the values the scripts set and read, and
// the statics the scripts use. No physics: the speed is what a run sets; CAR_SPEED follows the player car's speed.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public enum WheelType { FWD, RWD, AWD, BIASED }
    /// <summary>The player car's speed, in km/h, updated each frame by the car tagged Player.</summary>
    public static float CAR_SPEED;
    public float speed;
    public bool engineRunning = true;
    public float handbrakeInput;
    public float brake;
    public float engineTorque;
    public float maxspeed;
    public int currentGear;
    public int direction = 1;
    public bool lowBeamHeadLightsOn, highBeamHeadLightsOn;
    public bool steeringHelper;
    public float steerHelperStrength;
    public WheelType _wheelTypeChoise = WheelType.RWD;

    private void Update()
    {
        if (gameObject.tag == "Player") CAR_SPEED = speed;
    }
}

public class RCC_AICarController : MonoBehaviour { }

public class RCC_Camera : MonoBehaviour
{
    /// <summary>Set to 1 by the scripts when a service takes over the camera.</summary>
    public static int CHANGE_CAM;
    public static bool POLICE_SIREN;
    public int cameraMode;
    /// <summary>Switches to the next camera view.</summary>
    public void CHG() { cameraMode = (cameraMode + 1) % 3; }
}

public class RCC_MobileButtons : MonoBehaviour
{
    /// <summary>1 while the horn button is held.</summary>
    public static int GUDOK_PLAY;
    /// <summary>True while the washer fluid button is held.</summary>
    public static bool FLUID_PLAY;
}

public class RCC_Settings
{
    public enum ControllerType { Keyboard, Mobile, XBox360One, PS4, LogitechSteeringWheel, Custom }
    internal static RCC_Settings settings;
    /// <summary>The one settings object, there from the start.</summary>
    public static RCC_Settings Instance { get { return settings ?? (settings = new RCC_Settings()); } }
    public static RCC_Settings instance { get { return Instance; } }
    public ControllerType controllerType = ControllerType.Mobile;
    public bool useSteeringWheelForSteering, useAccelerometerForSteering;
    public float UIButtonSensitivity = 3f;
    public float gyroSensitivity = 2.5f;
}
