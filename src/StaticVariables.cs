/*
 * Holds game-wide state as static fields, so any script can read or write it without an instance
 * reference, and the values persist when a new scene loads. The class is a MonoBehaviour, but none
 * of its state belongs to a particular component instance. reset puts the per-level flags and
 * driving inputs back to their starting values.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour
{
    public static bool isStartArrow = true;
    public static bool ControlHandeler=true;
    public static int levelId=1;

    /// <summary>
    /// Driving inputs: TruckControls sets LeftRight to -1, 0 or 1 and Speed to 0 or 1.
    /// </summary>
    public static float LeftRight, Speed, Reverse;

    public static bool IsReversing;
    public static bool isObjective;
    public static bool isStairng;
    public static int Selectid;
    public static bool isAnimEnable;
    public static float targetTime;
    public static bool isLevelStart;
    public static bool isLevelCompleted;
    public static bool isGameOver;
    public static bool islevelcomplete;
    public static bool PostAnimLevel;

    

    //static keys for public or shared preferences
    public static int CarId = 3;
    /// <summary>
    /// These strings are preference keys; the stored data is kept under these names.
    /// </summary>
    public static string CarPrefs = "CarPrefs";
    public static string LevelPrefs = "Levels";
    public static string CharPrefs = "Chars";
    public static string Cash = "Cash";

    public static bool GameOver;
    public static bool Nos;

    

    public static int ModeId;
    public static int CharachterId;
    public static int DateId;

    public static int Checkpointindex;
    public static int MaxLevels;
    public static float TargetTime;
    public static bool IsTouchingToParking;
    public static bool IsPlaneFyling;
    public static bool onetime;
    public static bool collisionSensor;
    public static bool collisionSensorDrop;
    public static bool walking;
    public static bool startTime;
    public static int ParkingCounter = 0;

    public static float CountDownTimer;
    public static int CarPrice;
    public static int CharacterPrice;
   
    public static bool levelcomplete;
    public static bool levelFailed;
    public static float CarSpeed;
    public static bool PlayerJumping;
    public static bool NetConnected;


    // Use this for initialization
    void Start ()
    {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
	}
    /// <summary>
    /// Only the fields listed here are reset; others, such as levelId, CarId, Selectid and the
    /// timers, keep their values through the call.
    /// </summary>
    public static void reset()
    {
        PlayerJumping = false;
        walking = false;
        levelFailed = false;
        levelcomplete = false;
        // Time.timeScale applies to all of Unity, so setting it to 1 also resumes the game if it
        // was paused with a scale of 0.
        Time.timeScale = 1;
        isObjective = false;
        isAnimEnable = false;
        Speed = 0;
        Reverse = 0;
        IsReversing = false;
        LeftRight = 0;
        isLevelStart = false;
        isLevelCompleted = false;
        GameOver = false;
        Nos = false;
        // ControlHandeler is restored to true, which matches its initial value.
        ControlHandeler = true;
        IsPlaneFyling = false;
        IsTouchingToParking = false;
        onetime = false;
        ParkingCounter = 0;
    }
}
