/*
 * Holds game-wide settings and scene references in static fields that other scripts read directly.
 * The static constructor sets the tuning values. Awake, which runs only when an instance of this
 * component is in the scene, looks up the camera, car, fuel milestone and fuel can by name, so
 * those references stay null until then. CrushBonus adds a fixed 100 points to the running crush
 * total.
 */
using UnityEngine;

[System.Serializable]
public class GlobalDefinitions : MonoBehaviour
{
	public static TargetDevice Device;

	public static float scaleFactor;

	public static DeviceGeneration devGen;

	public static GameObject goMainCamera;

	public static GameObject goCar;

	public static GameObject goFuelEmptyMileStone;

	public static GameObject goMileStone;

	public static GameObject goTimeGain;

	public static float TopSpeed;

	public static int nDifficultyIncAfterLevels;

	public static int MaxCarsIncrement;

	public static int MaxObstaclesIncrement;

	public static int MaxObstaclesInGame;

	/// <summary>
	/// This takes the values DiffLow, DiffMed or DiffHigh, which are 0 to 2. It starts at 1, and
	/// the high-score screen picks its leaderboard by it.
	/// </summary>
	public static int Difficulty;

	public const int DiffLow = 0;

	public const int DiffMed = 1;

	public const int DiffHigh = 2;

	public const float DiffLowSpeed = 5f;

	public const float DiffMedSpeed = 6.5f;

	public const float DiffHighSpeed = 7.5f;

	public static int DifficultySpeed;

	/// <summary>
	/// This and the other static readonly values below are assigned only in the static constructor.
	/// </summary>
	public static readonly int intTotalDistForFuel;

	public const int intFuelDiv = 10;

	/// <summary>
	/// 10000 / 100 * 50 gives 5000 with the default values.
	/// </summary>
	public static readonly int intFuelIncrement;

	/// <summary>
	/// 10000 / 10f gives 1000.
	/// </summary>
	public static readonly float fltSingleDiv;

	public const int intFuelAlertDistance = 1200;

	public const int intFuelCanPos = 700;

	public static int intDistance;

	public static int intDistLeftWithFuel;

	public static int intCurrentFuelIndex;

	public static GameObject goFuelCan;

	public const int intTimeIncrement = 5;

	public const int intTimeGainAlert = 7;

	public const int intTimeGainPos = 1200;

	public const int intDistForTimeUp = 1500;

	public static int intTimeDisplay;

	public const int intCrushPointsIncrement = 100;

	public static int intTotalCrushBonus;

	public static GameObject[] CarCrushTransforms;

	public const int PlayAcce = 0;

	public const int PlayButton = 1;

	public static int PlayControls;

	public const int SoundOff = 0;

	public const int SoundOn = 1;

	public static int Sound;

	/// <summary>
	/// Set to -9 in the static constructor. With Middle at 0 and Right at 9, the three lane
	/// positions are evenly spaced.
	/// </summary>
	public static readonly int CarPos_Left;

	public const int CarPos_Middle = 0;

	public const int CarPos_Right = 9;

	public static int intCarPos;

	public const float TimeBonus = 5f;

	public static readonly float FuelBonus;

	public static GameObject goBonusTime;

	public static object getClass;

	/// <summary>
	/// Score, login and leaderboard calls are made on this object by method name at run time, so it
	/// must be assigned before they happen.
	/// </summary>
	public static object callClass;

	public GlobalDefinitions()
	{
	}

	static GlobalDefinitions()
	{
		float initialSpeed = 5f;
		GlobalDefinitions.nDifficultyIncAfterLevels = 2;
		GlobalDefinitions.MaxCarsIncrement = 1;
		GlobalDefinitions.MaxObstaclesIncrement = 1;
		GlobalDefinitions.MaxObstaclesInGame = 5;
		GlobalDefinitions.Difficulty = 1;
		// Truncating 5f gives 5.
		GlobalDefinitions.DifficultySpeed = checked((int)initialSpeed);
		GlobalDefinitions.intTotalDistForFuel = 10000;
		// Integer division runs first, so 10000 / 100 = 100, and 100 * 50 = 5000.
		GlobalDefinitions.intFuelIncrement = checked(GlobalDefinitions.intTotalDistForFuel / GlobalDefinitions.intCrushPointsIncrement * 50);
		GlobalDefinitions.fltSingleDiv = GlobalDefinitions.intTotalDistForFuel / 10f;
		GlobalDefinitions.intDistLeftWithFuel = GlobalDefinitions.intTotalDistForFuel;
		GlobalDefinitions.PlayControls = 0;
		GlobalDefinitions.Sound = 1;
		GlobalDefinitions.CarPos_Left = -9;
	}

	public virtual void Awake()
	{
		// GameObject.Find returns null when no active object has that exact name, and later users
		// of these fields would then fail.
		GlobalDefinitions.goMainCamera = GameObject.Find("MainCamera");
		GlobalDefinitions.goCar = GameObject.Find("Car");
		GlobalDefinitions.goFuelEmptyMileStone = GameObject.Find("FuelEmptyMileStone");
		GlobalDefinitions.goFuelCan = GameObject.Find("FuelEnergy");
		GlobalDefinitions.intCarPos = 0;
	}

	public static void CrushBonus()
	{
		checked
		{
			// The checked block makes the total throw on int overflow instead of wrapping
			// negative.
			GlobalDefinitions.intTotalCrushBonus = GlobalDefinitions.intTotalCrushBonus + GlobalDefinitions.intCrushPointsIncrement;
		}
	}
}
