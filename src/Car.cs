/*
 * Moves a car forward along z every physics step and shifts it between three lanes, steered either
 * by device tilt or by on-screen buttons, plus touch-triggered jumps and fuel-can spawning. Start
 * resets all state and starts a one-second countdown in SignalValue. OnGUI reveals Plane1-4 as
 * that countdown falls and, once it reaches 1, starts the speed ramp and enables the buttons.
 * FixedUpdate reads the speed from IncreaseMotSpeed1 into motorInput and runs tilt lane changes
 * through GlobalDefinitions.intCarPos. Update turns button flags set in OnGUI into repeating slide
 * invokes that walk their own x counters and then snap to a lane value.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class Car : MonoBehaviour
{
	public float motorSpeed;

	private float rot;

	/// <summary>
	/// Set to 15 in the constructor but not read by any method here.
	/// </summary>
	private float turnPositionSpeed;

	private float acc;

	/// <summary>
	/// rot is the tilt reading rounded down to one decimal place; FixedUpdate turns it into the
	/// car's yaw.
	/// </summary>
	private float horiz;

	/// <summary>
	/// prevPos is the x seen on the last step where x changed; an unchanged x resets the yaw to
	/// zero.
	/// </summary>
	private float prevPos;

	/// <summary>
	/// tempTime is the seconds gathered during one tilt lane change and is the Lerp progress. It
	/// returns to 0 when a change completes.
	/// </summary>
	private float tempTime;

	private CarMovingDir intCarMovingDir;

	/// <summary>
	/// tolerance is how close to the target lane x has to get before a tilt lane change counts as
	/// done.
	/// </summary>
	private readonly float tolerance;

	/// <summary>
	/// TrackChangeSpeed scales tempTime into Lerp progress. At 4, a change completes after 0.25 s
	/// of accumulated time.
	/// </summary>
	private readonly float TrackChangeSpeed;

	public static GameObject goFuelRed;

	private string str;

	/// <summary>
	/// blnSoundPlayed makes the carShift sound spawn once per tilt lane change; it is cleared when
	/// the change completes.
	/// </summary>
	private bool blnSoundPlayed;

	public GameObject FuelEnergy;

	public Vector3 oldAccel1;

	public Vector3 oldAccel2;

	public float biasFraction;

	public Transform carShift;

	public Transform MainCarSound;

	/// <summary>
	/// arrFuelPos holds the two lanes the car is not in. Update picks one of them at random for a
	/// fuel can.
	/// </summary>
	public int[] arrFuelPos;

	public static Touch tch;

	public static Rect rectJump0;

	public static Rect rectJump1;

	public static Rect rectJump2;

	public static Rect rectJumpAcc;

	public static Rect btnLeft;

	public static Rect btnRight;

	public static Vector2 pos;

	private object isPressed;

	public Transform energySparks;

	/// <summary>
	/// posleft, posright, pos_LeftToRight and pos_RightToLeft are the x counters for the four
	/// button slides. Each has a start value (0, 0, -8, 8) that it is set back to on finish or
	/// cancel.
	/// </summary>
	public float posleft;

	public float posright;

	public float pos_LeftToRight;

	public float pos_RightToLeft;

	public float pos_jump;

	public bool mahi;

	public object positionStore;

	/// <summary>
	/// Clamped to at least 0.01 on collision and set to 1.2 by Start.
	/// </summary>
	public static float energyLevel;

	/// <summary>
	/// mahi1 is a one-shot flag: 0 until OnGUI runs the race-start block, then 1.
	/// </summary>
	public float mahi1;

	public static object StopJump;

	public object StopAcceleration;

	public object leftBut;

	public object rightBut;

	/// <summary>
	/// IncreaseMotSpeed1 is the forward speed in units per physics step. It is ramped by
	/// IncreaseMotSpeed, capped at GlobalDefinitions.TopSpeed, and copied into motorInput each
	/// step.
	/// </summary>
	public static float IncreaseMotSpeed1;

	public Transform MainCarShadow1;

	public GUIStyle LeftUI;

	public GUIStyle RightUI;

	public GUIStyle MainUI;

	public static object CarFalse;

	public GUIStyle StartBut;

	public object LeftRightButPlay;

	public object toggle;

	/// <summary>
	/// SignalValue is the start countdown, decremented once a second by DisplaySignal from 6 down
	/// to -1.
	/// </summary>
	public static float SignalValue;

	public GameObject Plane1;

	public GameObject Plane2;

	public GameObject Plane3;

	public GameObject Plane4;

	public static object bgsoundPlay;

	public static GameObject goBgSound;

	public static GameObject goMainCarSound;

	public Car()
	{
		turnPositionSpeed = 15f;
		tolerance = 0.1f;
		TrackChangeSpeed = 4f;
		biasFraction = 0.75f;
	}

	/// <summary>
	/// Returns at once while paused, so the car neither advances nor steers.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if (TimerControlScript.pauseVar == 1)
		{
			return;
		}
		// Each step while "obstacle" plays, speed is held at 0.4, whatever OnCollisionEnter set.
		if (GetComponent<Animation>().IsPlaying("obstacle"))
		{
			IncreaseMotSpeed1 = 0.4f;
		}
		motorInput = IncreaseMotSpeed1;
		Vector3 position = transform.position;
		position.z = transform.position.z + motorInput;
		transform.position = position;
		// Tilt steering only runs in "acceleration" mode, when no obstacle animation plays, and
		// once the timer reaches 1 second.
		if (showLogo.playControl == "acceleration" && !GlobalDefinitions.goCar.GetComponent<Animation>().IsPlaying("obstacle") && !(TimerControlScript.seconds < 1f))
		{
			// The sign is flipped outside LandscapeLeft, so tilting the same physical way always
			// steers the same way on screen.
			if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
			{
				acc = Input.acceleration.normalized.y;
			}
			else
			{
				acc = 0f - Input.acceleration.normalized.y;
			}
			// Example: acc 0.37 gives Floor(3.7) / 10 = 0.3, which becomes a yaw of 27 degrees
			// below.
			rot = Mathf.Floor(acc * 10f) / 10f;
			// A tilt beyond ±0.2 starts a change unless the car already sits in the outer lane on
			// that side. A smaller tilt leaves the current state as it is, so a change in progress
			// carries on.
			if (acc < -0.2f && GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Left)
			{
				intCarMovingDir = CarMovingDir.MovingLeft;
			}
			else if (acc > 0.2f && GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Right)
			{
				intCarMovingDir = CarMovingDir.MovingRight;
			}
			switch (intCarMovingDir)
			{
			case CarMovingDir.MovingLeft:
			{
				if (showLogo.soundOnOff == 1 && !blnSoundPlayed)
				{
					UnityEngine.Object.Instantiate(carShift, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
					blnSoundPlayed = true;
				}
				// Time.deltaTime inside FixedUpdate returns the fixed step length, so tempTime
				// counts simulated seconds.
				tempTime += Time.deltaTime;
				switch (GlobalDefinitions.intCarPos)
				{
				case GlobalDefinitions.CarPos_Right:
				{
					Vector3 position5 = transform.position;
					// Lerp clamps its progress at 1, so x never passes the middle lane while the
					// finish test waits for tolerance.
					position5.x = Mathf.Lerp(GlobalDefinitions.CarPos_Right, GlobalDefinitions.CarPos_Middle, tempTime * TrackChangeSpeed);
					transform.position = position5;
					if (transform.position.x < GlobalDefinitions.CarPos_Middle + tolerance)
					{
						GlobalDefinitions.intCarPos = GlobalDefinitions.CarPos_Middle;
						intCarMovingDir = CarMovingDir.Steady;
						tempTime = 0f;
						blnSoundPlayed = false;
					}
					break;
				}
				case GlobalDefinitions.CarPos_Middle:
				{
					Vector3 position7 = transform.position;
					position7.x = Mathf.Lerp(GlobalDefinitions.CarPos_Middle, GlobalDefinitions.CarPos_Left, tempTime * TrackChangeSpeed);
					transform.position = position7;
					if (transform.position.x < GlobalDefinitions.CarPos_Left + tolerance)
					{
						GlobalDefinitions.intCarPos = GlobalDefinitions.CarPos_Left;
						intCarMovingDir = CarMovingDir.Steady;
						tempTime = 0f;
						blnSoundPlayed = false;
					}
					break;
				}
				}
				// If the car is already in the left lane, MovingLeft only plays the sound and adds
				// to tempTime.
				break;
			}
			case CarMovingDir.MovingRight:
			{
				if (showLogo.soundOnOff == 1 && !blnSoundPlayed)
				{
					UnityEngine.Object.Instantiate(carShift, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
					blnSoundPlayed = true;
				}
				tempTime += Time.deltaTime;
				if (GlobalDefinitions.intCarPos == GlobalDefinitions.CarPos_Left)
				{
					Vector3 position2 = transform.position;
					position2.x = Mathf.Lerp(GlobalDefinitions.CarPos_Left, GlobalDefinitions.CarPos_Middle, tempTime * TrackChangeSpeed);
					transform.position = position2;
					if (transform.position.x > GlobalDefinitions.CarPos_Middle - tolerance)
					{
						GlobalDefinitions.intCarPos = GlobalDefinitions.CarPos_Middle;
						intCarMovingDir = CarMovingDir.Steady;
						tempTime = 0f;
						blnSoundPlayed = false;
					}
				}
				else if (GlobalDefinitions.intCarPos == GlobalDefinitions.CarPos_Middle)
				{
					Vector3 position4 = transform.position;
					position4.x = Mathf.Lerp(GlobalDefinitions.CarPos_Middle, GlobalDefinitions.CarPos_Right, tempTime * TrackChangeSpeed);
					transform.position = position4;
					if (transform.position.x > GlobalDefinitions.CarPos_Right - tolerance)
					{
						GlobalDefinitions.intCarPos = GlobalDefinitions.CarPos_Right;
						intCarMovingDir = CarMovingDir.Steady;
						tempTime = 0f;
						blnSoundPlayed = false;
					}
				}
				break;
			}
			}
			// An exact float compare: the yaw is reset only on steps where x did not change at
			// all.
			if (prevPos == transform.position.x)
			{
				transform.eulerAngles = Vector3.zero;
			}
			else
			{
				transform.eulerAngles = new Vector3(0f, rot * 90f, 0f);
				prevPos = transform.position.x;
			}
			// Outside ±9, x is pulled back to the outer lane value and the yaw is cleared.
			if (transform.position.x >= 9f)
			{
				Vector3 position9 = transform.position;
				position9.x = GlobalDefinitions.CarPos_Right;
				transform.position = position9;
				transform.eulerAngles = Vector3.zero;
			}
			else if (transform.position.x <= -9f)
			{
				Vector3 position11 = transform.position;
				position11.x = GlobalDefinitions.CarPos_Left;
				transform.position = position11;
				transform.eulerAngles = Vector3.zero;
			}
		}
	}

	/// <summary>
	/// Runs the start countdown display and draws the lane buttons; button presses only set flags
	/// that Update acts on.
	/// </summary>
	public virtual void OnGUI()
	{
		// Each threshold turns on one more plane as SignalValue falls from 4 to 1. The block is
		// skipped once the countdown passes below 1.
		if (!(SignalValue < 1f))
		{
			if (SignalValue <= 4f)
			{
				Plane1.SetActiveRecursively(true);
			}
			if (SignalValue <= 3f)
			{
				Plane2.SetActiveRecursively(true);
			}
			if (SignalValue <= 2f)
			{
				Plane3.SetActiveRecursively(true);
			}
			if (SignalValue <= 1f)
			{
				Plane4.SetActiveRecursively(true);
				// At 1, the wheel animation starts and the one-second AudioPlay repeat begins from
				// Start is cancelled.
				GetComponent<Animation>().Play("wheel");
				CancelInvoke("AudioPlay");
			}
		}
		// Runs once, the first time the countdown is at or below 1. It starts the speed ramp (+0.6
		// every 0.25 s from 0) and enables the buttons.
		if (mahi1 == 0f && !(SignalValue > 1f))
		{
			bgsoundPlay = 1;
			StopJump = 1;
			IncreaseMotSpeed1 = 0f;
			InvokeRepeating("IncreaseMotSpeed", 0f, 0.25f);
			AnimatedTextureUV.stopGroundAni = 0;
			LeftRightButPlay = 1;
			TimerControlScript.timeStop = 1;
			Time.timeScale = 1f;
			mahi1 = 1f;
		}
		// Buttons appear only in "buttons" mode, once the timer reaches 1 second and after the
		// race start has enabled them.
		if (!(TimerControlScript.seconds < 1f) && showLogo.playControl == "buttons" && RuntimeServices.EqualityOperator(LeftRightButPlay, 1))
		{
			// GUI.Button returns true on the event where the click completes. The flags stay set
			// until Update consumes them, and presses during pause are ignored.
			if (GUI.Button(btnLeft, string.Empty, LeftUI))
			{
				if (TimerControlScript.pauseVar == 0)
				{
					leftBut = 1;
					rightBut = 0;
				}
			}
			if (GUI.Button(btnRight, string.Empty, RightUI))
			{
				if (TimerControlScript.pauseVar == 0)
				{
					leftBut = 0;
					rightBut = 1;
				}
			}
		}
	}

	/// <summary>
	/// The 3.5 holds only until the first unpaused FixedUpdate overwrites it with
	/// IncreaseMotSpeed1.
	/// </summary>
	public static float motorInput = 3.5f;

	public static bool blnAcceleration = true;

	public virtual void Update()
	{
		if (TimerControlScript.pauseVar == 1)
		{
			return;
		}
		int num = 0;
		// The shadow follows the car only in x.
		Vector3 position = MainCarShadow1.position;
		position.x = transform.position.x;
		MainCarShadow1.position = position;
		// Loops the background sound by restarting it whenever it has stopped.
		if (showLogo.soundOnOff == 1 && TimerControlScript.pauseVar == 0 && (bool)goBgSound.GetComponent<AudioSource>() && !goBgSound.GetComponent<AudioSource>().isPlaying)
		{
			goBgSound.GetComponent<AudioSource>().Play();
		}
		// The engine sound starts only once the countdown is at 1 or below, and is restarted
		// whenever it stops.
		if ((bool)goBgSound.GetComponent<AudioSource>() && showLogo.soundOnOff == 1 && TimerControlScript.pauseVar == 0 && !(SignalValue > 1f) && !goMainCarSound.GetComponent<AudioSource>().isPlaying)
		{
			goMainCarSound.GetComponent<AudioSource>().Play();
		}
		// Jumps need the timer past 1 second, fuel distance left and at least one touch. Only the
		// first touch is read.
		if (!(TimerControlScript.seconds < 1f) && GlobalDefinitions.intDistLeftWithFuel > 0 && Input.touchCount > 0)
		{
			tch = Input.GetTouch(0);
			pos.x = tch.position.x;
			// Touch y counts from the screen bottom while GUI Rects count from the top, so y is
			// flipped before the Contains tests.
			pos.y = Screen.height - tch.position.y;
			// A jump starts only on the Began phase. blnAcceleration picks one jump area
			// (rectJumpAcc) or any of the three others.
			if (tch.phase == TouchPhase.Began && ((blnAcceleration && rectJumpAcc.Contains(pos)) || (!blnAcceleration && (rectJump0.Contains(pos) || rectJump1.Contains(pos) || rectJump2.Contains(pos)))))
			{
				if (showLogo.soundOnOff == 1)
				{
					GameObject.Find("jumpsound").GetComponent<AudioSource>().Play();
				}
				// FixedUpdate sets motorInput from IncreaseMotSpeed1 again on its next step, so the
				// car keeps its speed over the jump. The wheel animation resumes after 1 s through
				// RoadColliwithCar.
				motorInput = 0f;
				GetComponent<Animation>().Play("jump");
				AnimatedTextureUV.stopGroundAni = 0;
				StopJump = 0;
				// Snaps x to the nearest lane band at once, as the jump starts.
				Invoke("ControlXPosition", 0f);
				Invoke("RoadColliwithCar", 1f);
			}
		}
		if (showLogo.playControl == "buttons" && !GlobalDefinitions.goCar.GetComponent<Animation>().IsPlaying("obstacle"))
		{
			// The band [-3.9, 4.1] counts as the centre lane, [-13, -4.1] as the left lane and [4,
			// 13] as the right lane. Each branch starts one repeating lane slide and cancels the
			// others, putting their counters back to where a slide starts.
			if (!(transform.position.x < -3.9f) && !(transform.position.x > 4.1f) && RuntimeServices.EqualityOperator(leftBut, 1))
			{
				if (showLogo.soundOnOff == 1)
				{
					UnityEngine.Object.Instantiate(carShift, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
					Vector3 position3 = carShift.position;
					position3.x = transform.position.x;
					carShift.position = position3;
					Vector3 position5 = carShift.position;
					position5.y = transform.position.y;
					carShift.position = position5;
					Vector3 position7 = carShift.position;
					position7.z = transform.position.z;
					carShift.position = position7;
				}
				// Centre lane plus left press: leftmove walks x from 0 by -0.5 per call and
				// reaches -9 after 18 calls.
				InvokeRepeating("leftmove", 0f, 0.01f);
				CancelInvoke("rightmove");
				posright = 0f;
				CancelInvoke("moveleft");
				pos_LeftToRight = -8f;
				CancelInvoke("moveright");
				pos_RightToLeft = 8f;
				CancelInvoke("ControlXPosition");
				leftBut = 0;
				rightBut = 0;
			}
			else if (!(transform.position.x < -3.9f) && !(transform.position.x > 4.1f) && RuntimeServices.EqualityOperator(rightBut, 1))
			{
				if (showLogo.soundOnOff == 1)
				{
					UnityEngine.Object.Instantiate(carShift, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
					Vector3 position9 = carShift.position;
					position9.x = transform.position.x;
					carShift.position = position9;
					Vector3 position11 = carShift.position;
					position11.y = transform.position.y;
					carShift.position = position11;
					Vector3 position13 = carShift.position;
					position13.z = transform.position.z;
					carShift.position = position13;
				}
				// Centre lane plus right press: rightmove walks x from 0 to +9 in 18 calls.
				InvokeRepeating("rightmove", 0f, 0.01f);
				CancelInvoke("leftmove");
				posleft = 0f;
				CancelInvoke("moveleft");
				pos_LeftToRight = -8f;
				CancelInvoke("moveright");
				pos_RightToLeft = 8f;
				CancelInvoke("ControlXPosition");
				leftBut = 0;
				rightBut = 0;
			}
			else if (!(transform.position.x < -13f) && !(transform.position.x > -4.1f) && RuntimeServices.EqualityOperator(rightBut, 1))
			{
				if (showLogo.soundOnOff == 1)
				{
					UnityEngine.Object.Instantiate(carShift, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
					Vector3 position15 = carShift.position;
					position15.x = transform.position.x;
					carShift.position = position15;
					Vector3 position17 = carShift.position;
					position17.y = transform.position.y;
					carShift.position = position17;
					Vector3 position19 = carShift.position;
					position19.z = transform.position.z;
					carShift.position = position19;
				}
				InvokeRepeating("moveleft", 0f, 0.01f);
				CancelInvoke("leftmove");
				posleft = 0f;
				CancelInvoke("rightmove");
				posright = 0f;
				CancelInvoke("moveright");
				pos_RightToLeft = 8f;
				CancelInvoke("ControlXPosition");
				leftBut = 0;
				rightBut = 0;
			}
			else if (!(transform.position.x < 4f) && !(transform.position.x > 13f) && RuntimeServices.EqualityOperator(leftBut, 1))
			{
				if (showLogo.soundOnOff == 1)
				{
					UnityEngine.Object.Instantiate(carShift, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
					Vector3 position21 = carShift.position;
					position21.x = transform.position.x;
					carShift.position = position21;
					Vector3 position23 = carShift.position;
					position23.y = transform.position.y;
					carShift.position = position23;
					Vector3 position25 = carShift.position;
					position25.z = transform.position.z;
					carShift.position = position25;
				}
				InvokeRepeating("moveright", 0f, 0.01f);
				CancelInvoke("leftmove");
				posleft = 0f;
				CancelInvoke("rightmove");
				posright = 0f;
				CancelInvoke("moveleft");
				pos_LeftToRight = -8f;
				CancelInvoke("ControlXPosition");
				leftBut = 0;
				rightBut = 0;
			}
			// Snaps x to a lane value every frame in button mode, using wider outer bands (±25)
			// than ControlXPosition (±13). A running slide keeps its own counter, so its next call
			// writes x from the counter again.
			if (!(transform.position.x < -3.9f) && !(transform.position.x > 4.1f))
			{
				Vector3 position27 = transform.position;
				position27.x = GlobalDefinitions.CarPos_Middle;
				transform.position = position27;
			}
			else if (!(transform.position.x < -25f) && !(transform.position.x > -4.1f))
			{
				Vector3 position31 = transform.position;
				position31.x = GlobalDefinitions.CarPos_Left;
				transform.position = position31;
			}
			else if (!(transform.position.x < 4f) && !(transform.position.x > 25f))
			{
				Vector3 position33 = transform.position;
				position33.x = GlobalDefinitions.CarPos_Right;
				transform.position = position33;
			}
		}
		// Any height of 4 or more puts y back to -1.17.
		if (!(transform.position.y < 4f))
		{
			Vector3 position35 = transform.position;
			position35.y = -1.17f;
			transform.position = position35;
		}
		// Distance left is the whole units between the fuel-empty milestone and the car in z. It
		// goes negative once the car passes the milestone.
		GlobalDefinitions.intDistLeftWithFuel = Mathf.FloorToInt(GlobalDefinitions.goFuelEmptyMileStone.transform.position.z - GlobalDefinitions.goCar.transform.position.z);
		// A can spawns only when none exists, because a destroyed or unset GameObject tests false.
		// Assigning goFuelCan blocks further spawns until it is gone.
		if (GlobalDefinitions.intDistLeftWithFuel < GlobalDefinitions.intFuelAlertDistance && !GlobalDefinitions.goFuelCan)
		{
			num = 0;
			// These tests fill exactly the two slots when intCarPos equals one of the three lane
			// values.
			if (GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Left)
			{
				arrFuelPos[num++] = GlobalDefinitions.CarPos_Left;
			}
			if (GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Middle)
			{
				arrFuelPos[num++] = GlobalDefinitions.CarPos_Middle;
			}
			if (GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Right)
			{
				arrFuelPos[num++] = GlobalDefinitions.CarPos_Right;
			}
			// Random.value lies in [0, 1], so RoundToInt gives 0 or 1 and picks one of the two
			// other lanes. The can spawns 4 units up and intFuelCanPos ahead, turned 180 degrees.
			GlobalDefinitions.goFuelCan = (GameObject)UnityEngine.Object.Instantiate(FuelEnergy, new Vector3(arrFuelPos[Mathf.RoundToInt(UnityEngine.Random.value)], transform.position.y + 4f, transform.position.z + GlobalDefinitions.intFuelCanPos), Quaternion.Euler(0f, 180f, 0f));
		}
		// Example: distance 250 with fltSingleDiv 100 gives Ceil(2.5) - 1 = 2, which turns on the
		// warning below. checked makes an int overflow throw.
		GlobalDefinitions.intCurrentFuelIndex = checked(Mathf.CeilToInt((float)GlobalDefinitions.intDistLeftWithFuel / GlobalDefinitions.fltSingleDiv) - 1);
		if (GlobalDefinitions.intCurrentFuelIndex <= 2)
		{
			Vector3 position37 = goFuelRed.transform.position;
			// z cycles from 0 up to 2 each second; for example Time.time 3.3 gives 6.6 % 2 = 0.6.
			position37.z = Time.time * 2f % 2f;
			goFuelRed.transform.position = position37;
		}
	}

	public virtual void Awake()
	{
	}

	/// <summary>
	/// Must run before OnGUI and Update use Plane1-4, goBgSound, goMainCarSound, goFuelRed and
	/// arrFuelPos, which are all set here.
	/// </summary>
	public virtual void Start()
	{
		if (showLogo.soundOnOff == 1)
		{
			InvokeRepeating("AudioPlay", 0f, 1f);
		}
		GetComponent<Animation>().Stop();
		posleft = 0f;
		posright = 0f;
		pos_LeftToRight = -8f;
		pos_RightToLeft = 8f;
		pos_jump = -3f;
		mahi = false;
		TimerControlScript.pauseVar = 0;
		Vector3 position = transform.position;
		position.x = GlobalDefinitions.CarPos_Middle;
		transform.position = position;
		mahi1 = 0f;
		energyLevel = 1.2f;
		StopAcceleration = 0;
		StopJump = 1;
		leftBut = 0;
		rightBut = 0;
		IncreaseMotSpeed1 = 0f;
		CarFalse = 0;
		bgsoundPlay = 0;
		LeftRightButPlay = 0;
		toggle = true;
		SignalValue = 6f;
		// The first call runs at once, so the value is 5 straight away and then falls by 1 each
		// second.
		InvokeRepeating("DisplaySignal", 0f, 1f);
		Plane1.SetActiveRecursively(false);
		Plane2.SetActiveRecursively(false);
		Plane3.SetActiveRecursively(false);
		Plane4.SetActiveRecursively(false);
		goBgSound = GameObject.Find("BgSound1");
		goMainCarSound = GameObject.Find("MainCarSound1");
		intCarMovingDir = CarMovingDir.Steady;
		arrFuelPos = new int[2];
		goFuelRed = GameObject.Find("fuel_red");
	}

	/// <summary>
	/// Mirror of IncreaseMotSpeed: it steps down by 0.6 per call and, once at or below TopSpeed,
	/// clamps to it and stops its own repeat.
	/// </summary>
	public virtual void DecreaseMotSpeed()
	{
		IncreaseMotSpeed1 -= 0.6f;
		if (IncreaseMotSpeed1 <= GlobalDefinitions.TopSpeed)
		{
			IncreaseMotSpeed1 = GlobalDefinitions.TopSpeed;
			CancelInvoke("DecreaseMotSpeed");
		}
	}

	/// <summary>
	/// From 6 this runs seven times, ending at -1, where it cancels itself.
	/// </summary>
	public virtual void DisplaySignal()
	{
		SignalValue -= 1f;
		if (SignalValue <= -1f)
		{
			CancelInvoke("DisplaySignal");
		}
	}

	/// <summary>
	/// Adds 0.6 per call; the first call at or over TopSpeed clamps to it and stops the repeat.
	/// Example from 0.4 after an obstacle: 1.0, 1.6, 2.2 and so on.
	/// </summary>
	public virtual void IncreaseMotSpeed()
	{
		IncreaseMotSpeed1 += 0.6f;
		if (IncreaseMotSpeed1 >= GlobalDefinitions.TopSpeed)
		{
			IncreaseMotSpeed1 = GlobalDefinitions.TopSpeed;
			CancelInvoke("IncreaseMotSpeed");
		}
	}

	/// <summary>
	/// Each call moves the shadow to the current x before moving the car, so the shadow trails by
	/// one step.
	/// </summary>
	public virtual void leftmove()
	{
		posleft -= 0.5f;
		Vector3 position = MainCarShadow1.position;
		position.x = transform.position.x;
		MainCarShadow1.position = position;
		Vector3 position3 = transform.position;
		position3.x = posleft;
		transform.position = position3;
		if (transform.position.x <= -9f)
		{
			posleft = 0f;
			Vector3 position5 = transform.position;
			position5.x = GlobalDefinitions.CarPos_Left;
			transform.position = position5;
			transform.eulerAngles = new Vector3(0f, 0f, 0f);
			CancelInvoke("leftmove");
		}
	}

	public virtual void rightmove()
	{
		posright += 0.5f;
		Vector3 position = MainCarShadow1.position;
		position.x = transform.position.x;
		MainCarShadow1.position = position;
		Vector3 position3 = transform.position;
		position3.x = posright;
		transform.position = position3;
		if (transform.position.x >= 9f)
		{
			posright = 0f;
			Vector3 position5 = transform.position;
			position5.x = GlobalDefinitions.CarPos_Right;
			transform.position = position5;
			transform.eulerAngles = new Vector3(0f, 0f, 0f);
			CancelInvoke("rightmove");
		}
	}

	/// <summary>
	/// Moves from the left lane toward the centre, so x rises from the -8 start.
	/// </summary>
	public virtual void moveleft()
	{
		pos_LeftToRight += 0.5f;
		Vector3 position = MainCarShadow1.position;
		position.x = transform.position.x;
		MainCarShadow1.position = position;
		Vector3 position3 = transform.position;
		position3.x = pos_LeftToRight;
		transform.position = position3;
		if (transform.position.x >= 0f)
		{
			pos_LeftToRight = -8f;
			Vector3 position5 = transform.position;
			position5.x = GlobalDefinitions.CarPos_Middle;
			transform.position = position5;
			transform.eulerAngles = new Vector3(0f, 0f, 0f);
			CancelInvoke("moveleft");
		}
	}

	/// <summary>
	/// Moves from the right lane toward the centre, so x falls from the 8 start.
	/// </summary>
	public virtual void moveright()
	{
		pos_RightToLeft -= 0.5f;
		Vector3 position = MainCarShadow1.position;
		position.x = transform.position.x;
		MainCarShadow1.position = position;
		Vector3 position3 = transform.position;
		position3.x = pos_RightToLeft;
		transform.position = position3;
		if (transform.position.x <= 0f)
		{
			pos_RightToLeft = 8f;
			transform.eulerAngles = new Vector3(0f, 0f, 0f);
			Vector3 position5 = transform.position;
			position5.x = GlobalDefinitions.CarPos_Middle;
			transform.position = position5;
			CancelInvoke("moveright");
		}
	}

	/// <summary>
	/// Unity runs this as a coroutine. Only contacts with a rigidbody react, so static colliders
	/// such as the road are ignored.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter(Collision collision)
	{
		if ((bool)collision.rigidbody)
		{
			if (!(energyLevel > 0.01f))
			{
				energyLevel = 0.01f;
			}
			// Cancels the wheel restart left pending by a jump, so it cannot cut the obstacle
			// animation short.
			CancelInvoke("RoadColliwithCar");
			IncreaseMotSpeed1 = 1f;
			GetComponent<Animation>().Play("obstacle");
			CarFalse = 1;
			AnimatedTextureUV.stopGroundAni = 1;
			// Waits the full clip length; meanwhile FixedUpdate holds the speed at 0.4.
			yield return new WaitForSeconds(GetComponent<Animation>()["obstacle"].length);
			CarAnimation();
			AnimatedTextureUV.stopGroundAni = 0;
			// The speed ramps back up at half the start rate, every 0.5 s.
			InvokeRepeating("IncreaseMotSpeed", 0f, 0.5f);
			CarFalse = 0;
			// Snaps the car to a lane after the obstacle animation, using the same bands as
			// ControlXPosition.
			if (!(transform.position.x < -3.9f) && !(transform.position.x > 4.1f))
			{
				Vector3 position = transform.position;
				position.x = GlobalDefinitions.CarPos_Middle;
				transform.position = position;
			}
			else if (!(transform.position.x < -13f) && !(transform.position.x > -4.1f))
			{
				Vector3 position5 = transform.position;
				position5.x = GlobalDefinitions.CarPos_Left;
				transform.position = position5;
			}
			else if (!(transform.position.x < 4f) && !(transform.position.x > 13f))
			{
				Vector3 position7 = transform.position;
				position7.x = GlobalDefinitions.CarPos_Right;
				transform.position = position7;
			}
		}
	}

	/// <summary>
	/// Called 1 s after a jump to go back to the wheel animation. The cancel clears any other
	/// pending call.
	/// </summary>
	public virtual void RoadColliwithCar()
	{
		CarAnimation();
		CancelInvoke("RoadColliwithCar");
	}

	/// <summary>
	/// Bands: middle [-3.9, 4.1], left [-13, -4.1], right [4, 13], tested in that order. x between
	/// -4.1 and -3.9 or beyond ±13 stays as it is.
	/// </summary>
	public virtual void ControlXPosition()
	{
		if (!(transform.position.x < -3.9f))
		{
			if (!(transform.position.x > 4.1f))
			{
				Vector3 position = transform.position;
				position.x = GlobalDefinitions.CarPos_Middle;
				transform.position = position;
				return;
			}
		}
		if (!(transform.position.x < -13f))
		{
			if (!(transform.position.x > -4.1f))
			{
				Vector3 position5 = transform.position;
				position5.x = GlobalDefinitions.CarPos_Left;
				transform.position = position5;
				return;
			}
		}
		if (!(transform.position.x < 4f))
		{
			if (!(transform.position.x > 13f))
			{
				Vector3 position7 = transform.position;
				position7.x = GlobalDefinitions.CarPos_Right;
				transform.position = position7;
			}
		}
	}

	/// <summary>
	/// Plays the car's own AudioSource; Start repeats this each second until OnGUI cancels it when
	/// the countdown reaches 1.
	/// </summary>
	public virtual void AudioPlay()
	{
		GetComponent<AudioSource>().Play();
	}

	public virtual void CarAnimation()
	{
		GetComponent<Animation>().Play("wheel");
	}

	public virtual void Main()
	{
	}
}
