/*
 * Spawns and paces the road content around the player's car. Start sets per-lane spawn distances
 * and counts, writes difficulty settings into GlobalDefinitions and TimerControlScript, and
 * schedules repeating spawners for road segments, roadside trees and traffic cars in three lanes.
 * Each spawner places objects ahead of the camera or car and then advances its own z counter or
 * lane count. Update raises the per-lane car cap as levels pass, starts a new level when the
 * milestone sphere is gone, and places or removes a time-gain pickup. FindOtherCarColor maps a
 * traffic car's texture back to its index in the shared texture array.
 */
using System;
using UnityEngine;

[Serializable]
public class ResourcesLoad : MonoBehaviour
{
	/// <summary>
	/// Z of the next road segment; TestingRoad moves it on by 2000 for each segment it spawns.
	/// </summary>
	public int Addroad ;
	/// <summary>
	/// Z of the next roadside tree, shared by all four Tree methods so they take turns along one
	/// line of positions.
	/// </summary>
	public int AddMileStone;
	/// <summary>
	/// Distance ahead of the car where each milestone sphere is placed; SphereAdd.DistOfCar is also
	/// reset to it.
	/// </summary>
	public const int AddSphere = 5000;
	public object MainCamera;
	public object storeName ;
	public int AddFuelEnergyleft;
	public int AddFuelEnergyright;
	public int AddFuelEnergymiddle;
	public int TinControl;
	public int DummyCarControl;
	public int StoneControl;
	public int MainCarControl;
	public GameObject goTimerGain;

	public Texture[] carTextureInspector;
	/// <summary>
	/// Static copy of carTextureInspector, set in Start, so the car spawners and the static
	/// FindOtherCarColor share one list.
	/// </summary>
	public static Texture[] carTextures;

	public GameObject[] CarCrushTransforms_Inspector;

	public GameObject DummyCar1;
	public GameObject DummyCar2 ;
	public GameObject DummyCar3 ;
	public GameObject Obstacles1;
	public GameObject Obstacles2 ;
	public GameObject Obstacles3 ;
	public GameObject TinObstalce1;
	public GameObject TestingRoad1;

	public GameObject Tree1_GB;
	public GameObject Tree2_GB;
	public GameObject Tree3_GB;
	public GameObject Tree4_GB; 
	
	/// <summary>
	/// Lane indices into the per-lane difficulty and count arrays, which are all sized nTracks.
	/// </summary>
	public const int 	TRACK_LEFT 					= 0;
	public const int 	TRACK_MID 					= 1;
	public const int 	TRACK_RIGHT 				= 2;
	
	/// <summary>
	/// Trees are spawned only while the next tree z is at most this far ahead of the car.
	/// </summary>
	public const int 	MAX_DIST_FOR_RELOAD 		= 4000;
	public const int 	nTracks 					= 3;	

	
// THE AI PART
	private int 		prevLevel 						= 1;
	
	/// <summary>
	/// Per-lane distances ahead of the camera, filled in Start; only the dummy-car one is read
	/// here, as the near edge of a 2000-unit spawn window.
	/// </summary>
	private float[] 	arrDifficulty_Obstacle;
	private float[] 	arrDifficulty_Tin; 
	private float[] 	arrDifficulty_DummyCar; 
	private float[] 	arrDifficulty_FuelEnergy;
	
	// variable to store The actual count
	public static int[] 	arrCount_ObstaclesPerLane; 
	public static int[] 	arrCount_TinsPerLane; 
	/// <summary>
	/// Cars counted per lane; a spawner returns without spawning once its lane reaches
	/// intDifficulty_MaxCarsPerLane.
	/// </summary>
	public static int[] 	arrCount_CarsPerLane; 
	public static int[] 	arrCount_FuelEnergyPerLane; 
	
	public static float 	fDifficultyPercentage 	= 0.7f;
	
	/// <summary>
	/// Per-lane car cap, raised in Update as levels pass.
	/// </summary>
	private int 	intDifficulty_MaxCarsPerLane 		= 3;
	private int 	intDifficulty_MaxTinsPerLane 		= 2;
	private int 	intDifficulty_MaxObstaclesPerLane 	= 2;
	private int 	intDifficulty_MaxFuelEnergyPerLane 	= 4;
	
	private Collider 	bndCar;
	private float 	speed;
	private float 	prevZPos;
	
	/// <summary>
	/// Holds the two lanes the car is not in; the time-gain pickup lane is picked from these.
	/// </summary>
	private int[] 	arrTimeGainPos;
	private bool 	bln  		= false;
	
	/// <summary>
	/// Level at which the last pickup was taken or passed, set by TimeGainScript; no further pickup
	/// spawns while the level still equals it.
	/// </summary>
	public static int 	intTimeGainedAtLevel;
	public static int 	carColor;
	
	/// <summary>
	/// Child path to the body renderer whose texture marks a traffic car's colour.
	/// </summary>
	public const string 	strOtherCar 		= "dummucar/MAIN CAR BODY";
	
	public virtual void Awake ()
	{
		
	}

	public virtual void Start ()
	{
		Screen.fullScreen 	= true;
		
		//arrays for the calculations
		arrDifficulty_Obstacle = new float[nTracks];
		arrDifficulty_Tin = new float[nTracks];
		arrDifficulty_DummyCar = new float[nTracks];
		arrDifficulty_FuelEnergy 	=new float[nTracks];
		arrCount_CarsPerLane = new int[nTracks ] ;
		
		arrCount_ObstaclesPerLane = new int[nTracks ];
		arrCount_TinsPerLane = new int[nTracks ];
		arrCount_FuelEnergyPerLane = new int[nTracks ];
		
		Addroad = 0;
		AddMileStone = 1000;
		AddFuelEnergyleft= 1000;
		AddFuelEnergyright= 1500;
		AddFuelEnergymiddle= 2000;
		
		bndCar = GlobalDefinitions.goCar.collider;
		
		
		arrDifficulty_Obstacle[0	] = (1000);
		arrDifficulty_Obstacle[1	] = (1200);
		arrDifficulty_Obstacle[2	] = (1400);
			
		arrDifficulty_Tin[0	] = ( 1000);
		arrDifficulty_Tin[1	] = ( 1200);
		arrDifficulty_Tin[2	] = ( 1400);
		
		arrDifficulty_DummyCar[0	] =( 1000);
		arrDifficulty_DummyCar[1	] = ( 1200);
		arrDifficulty_DummyCar[2	] = ( 1400 );
	
		arrDifficulty_FuelEnergy[0] = ( 700);
		arrDifficulty_FuelEnergy[1] = ( 800);
		arrDifficulty_FuelEnergy[2] = ( 900);

			
		// Counts start at 1 rather than 0, so with the starting cap of 3 each lane gets two cars
		// (1 to 2, 2 to 3) before the cap rises.
		arrCount_CarsPerLane[0] = 1;
		arrCount_CarsPerLane[1] = 1;
		arrCount_CarsPerLane[2] = 1;
		arrCount_TinsPerLane[0] = 1;
		arrCount_TinsPerLane[1] = 1;
		arrCount_TinsPerLane[2] = 1;
		arrCount_ObstaclesPerLane[0] = 1;
		arrCount_ObstaclesPerLane[1] = 1;
		arrCount_ObstaclesPerLane[2] = 1;
		arrCount_FuelEnergyPerLane[0] = 1;
		arrCount_FuelEnergyPerLane[1] = 1;
		arrCount_FuelEnergyPerLane[2] = 1;

		// Road and tree spawners run once per second from the first frame; the middle and right
		// car spawners start one and two seconds later, and the left one repeats every two
		// seconds.
		InvokeRepeating("TestingRoad",0,1);
		InvokeRepeating("Tree1",0,1);
		InvokeRepeating("Tree2",0,1);
		InvokeRepeating("Tree3",0,1);
		InvokeRepeating("Tree4",0,1);
		// The first milestone is placed here so the first Update does not find it missing and
		// count a finished level.
		AddSphere1();
		InvokeRepeating("DummyCarAddLeft",0,2);
		InvokeRepeating("DummyCarAddMiddle",1,1);
		InvokeRepeating("DummyCarAddRight",2,1);
		
		TinControl = 30;
		DummyCarControl=20;
		StoneControl=30;
		MainCarControl=0;
		
		// Difficulty 0, 1 or 2 sets top speed, how many levels pass between cap rises, the size of
		// each rise, the cap limit and the level time; any other value leaves them unchanged.
		switch(GlobalDefinitions.Difficulty){
		case 0:
			GlobalDefinitions.TopSpeed = 5;
			GlobalDefinitions.nDifficultyIncAfterLevels = 3;
			GlobalDefinitions.MaxCarsIncrement = 1;
			GlobalDefinitions.MaxObstaclesInGame = 4;
			TimerControlScript.LEVEL_TIME = 35;
			break;
		case 1:
			GlobalDefinitions.TopSpeed = 6.5f;
			GlobalDefinitions.nDifficultyIncAfterLevels = 2;
			GlobalDefinitions.MaxCarsIncrement = 2;
			GlobalDefinitions.MaxObstaclesInGame = 5;
			TimerControlScript.LEVEL_TIME = 30;
			break;
		case 2:
			GlobalDefinitions.TopSpeed = 7.5f;					
			GlobalDefinitions.nDifficultyIncAfterLevels = 1;
			GlobalDefinitions.MaxCarsIncrement = 4;
			GlobalDefinitions.MaxObstaclesInGame = 7;
			TimerControlScript.LEVEL_TIME = 25;
			break;
		}
		
		TimerControlScript.seconds = TimerControlScript.LEVEL_TIME;
		
		// The first fuel-empty marker goes intTotalDistForFuel ahead of the car and keeps its own
		// x and y.
		float zPos 				= GlobalDefinitions.goCar.transform.position.z + GlobalDefinitions.intTotalDistForFuel;
		
		Vector3 firstFuelMilestonePos 			= GlobalDefinitions.goFuelEmptyMileStone.transform.position;
		firstFuelMilestonePos.z = zPos;
		GlobalDefinitions.goFuelEmptyMileStone.transform.position 	= firstFuelMilestonePos;

		arrTimeGainPos 	= new int[2];
		
		carTextures 		= carTextureInspector;
		
		GlobalDefinitions.CarCrushTransforms 	= CarCrushTransforms_Inspector;
	}

	public virtual void Update ()
	{
		// The cap rises at levels divisible by nDifficultyIncAfterLevels, once per level because
		// prevLevel is updated. With difficulty 1 (every 2 levels, +2, limit 5), level 2 takes it
		// from 3 to 5, level 4 from 5 to 7, and it then stops because 7 > 5.
		if(prevLevel != TimerControlScript.Levels && TimerControlScript.Levels % GlobalDefinitions.nDifficultyIncAfterLevels == 0 && intDifficulty_MaxCarsPerLane <= GlobalDefinitions.MaxObstaclesInGame) 
		{
			prevLevel 						= (int)TimerControlScript.Levels;
			intDifficulty_MaxCarsPerLane 	= intDifficulty_MaxCarsPerLane + GlobalDefinitions.MaxCarsIncrement;
		}
		
		// A missing milestone ends the level: the next sphere goes 5000 ahead, the timer resets,
		// the level advances and normal time scale is restored.
		if(!GlobalDefinitions.goMileStone){
							AddSphere1();
		
							SphereAdd.DistOfCar =  AddSphere;

							TimerControlScript.Levels++;
							TimerControlScript.seconds = TimerControlScript.LEVEL_TIME;
							
							Time.timeScale = 1;
		}
		
		// A pickup appears when the displayed time is low but still positive, the distance is past
		// 5, no pickup exists, and none was used this level.
		if(GlobalDefinitions.intTimeDisplay <= GlobalDefinitions.intTimeGainAlert && GlobalDefinitions.intTimeDisplay > 0 && GlobalDefinitions.intDistance > 5 && !GlobalDefinitions.goTimeGain && intTimeGainedAtLevel != TimerControlScript.Levels)
		{
			// Collects the lanes other than the car's; with the car in one of the three lanes,
			// exactly two entries are filled.
			int nCount 							= 0;
			if(GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Left){
				arrTimeGainPos[nCount] = GlobalDefinitions.CarPos_Left;
				nCount++;	
			}
			
			if(GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Middle){
				arrTimeGainPos[nCount] = GlobalDefinitions.CarPos_Middle;
				nCount++;	
			}
			
			if(GlobalDefinitions.intCarPos != GlobalDefinitions.CarPos_Right){
				arrTimeGainPos[nCount] = GlobalDefinitions.CarPos_Right;
				nCount++;	
			}
			
			float zPos 							= GlobalDefinitions.goCar.transform.position.z + GlobalDefinitions.intTimeGainPos;
			// RoundToInt of a value in [0,1] gives 0 or 1, which picks one of the two lanes; if
			// intTimeGainPos would put the pickup past the milestone, z is pulled back to 1 unit
			// before it.
			GlobalDefinitions.goTimeGain 		= (GameObject)Instantiate(Resources.Load("TimeGainContainer"),new Vector3(arrTimeGainPos[Mathf.RoundToInt(UnityEngine.Random.value)],GlobalDefinitions.goCar.transform.position.y + 4.3f,(zPos < GlobalDefinitions.goMileStone.transform.position.z)? zPos : GlobalDefinitions.goMileStone.transform.position.z - 1),Quaternion.Euler(0,0,0));
			
		}
		else if(GlobalDefinitions.intTimeDisplay > GlobalDefinitions.intTimeGainAlert && GlobalDefinitions.goTimeGain){
			Destroy(GlobalDefinitions.goTimeGain);
		}
		
		// Speed along z in units per second, from this frame's movement.
		speed 							= Mathf.Abs(GlobalDefinitions.goCar.transform.position.z - prevZPos)/Time.deltaTime;
		prevZPos 						= GlobalDefinitions.goCar.transform.position.z;
	}

	public virtual void OnGUI ()
	{
	}

	public virtual void DummyCarAddLeft ()
	{
		if(arrCount_CarsPerLane[TRACK_LEFT] >= intDifficulty_MaxCarsPerLane) return;
		
		float zPos 			= GlobalDefinitions.goMainCamera.transform.position.z + arrDifficulty_DummyCar[TRACK_LEFT];
		// Random z in the 2000-unit window that starts 1000 ahead of the camera for the left lane
		// (1200 for middle, 1400 for right); y is the fixed lane height.
		Vector3 instObjPos 	= new Vector3 (GlobalDefinitions.CarPos_Left,2.096214f,UnityEngine.Random.Range(zPos,zPos + 2000));
		GameObject goDummyCar 		= Instantiate(DummyCar2,instObjPos,Quaternion.identity) as GameObject;
		// Float Random.Range up to Length - 0.1, floored, gives an index from 0 to Length-1; with
		// 4 textures the range [0, 3.9] floors to 0..3.
		goDummyCar.transform.Find(strOtherCar).renderer.material.mainTexture = carTextures[ (int)Mathf.Floor (UnityEngine.Random.Range(0,carTextures.Length- 0.1f ))] ;
		
		arrCount_CarsPerLane[ TRACK_LEFT ]++;
	}

	public virtual void DummyCarAddMiddle ()
	{
		if(arrCount_CarsPerLane[TRACK_MID] >= intDifficulty_MaxCarsPerLane) return;
		
		float zPos 			= GlobalDefinitions.goMainCamera.transform.position.z + arrDifficulty_DummyCar[TRACK_MID];
		Vector3 instObjPos 	= new Vector3 (GlobalDefinitions.CarPos_Middle,2.096214f,UnityEngine.Random.Range(zPos,zPos + 2000));
		GameObject goDummyCar 		= Instantiate(DummyCar1,instObjPos,Quaternion.identity) as GameObject;
		goDummyCar.transform.Find(strOtherCar).renderer.material.mainTexture = carTextures[ (int)Mathf.Floor (UnityEngine.Random.Range(0,carTextures.Length - 0.1f))] ;

		arrCount_CarsPerLane[ TRACK_MID ]++;
	}

	public virtual void DummyCarAddRight ()
	{
		if(arrCount_CarsPerLane[TRACK_RIGHT] >= intDifficulty_MaxCarsPerLane) return;
		
		float zPos 			= GlobalDefinitions.goMainCamera.transform.position.z + arrDifficulty_DummyCar[TRACK_RIGHT];
		Vector3 instObjPos 	= new Vector3 (GlobalDefinitions.CarPos_Right,2.096214f,UnityEngine.Random.Range(zPos,zPos + 2000));
		GameObject goDummyCar 		= Instantiate(DummyCar3,instObjPos,Quaternion.identity) as GameObject;
		goDummyCar.transform.Find(strOtherCar).renderer.material.mainTexture = carTextures[ (int)Mathf.Floor (UnityEngine.Random.Range(0,carTextures.Length-0.1f))] ;
		
		arrCount_CarsPerLane[ TRACK_RIGHT ]++;
	}

	public virtual void TestingRoad ()
	{
		// A 2000-unit segment is added while the next spawn z is less than 6000 ahead of the
		// camera, one per call, so the road grows by up to 2000 units per second.
		if(((Addroad)  - GlobalDefinitions.goMainCamera.transform.position.z) < 6000)
		{
			Vector3 trackPos 	= new Vector3 ( 0,-2.096214f,Addroad); 
			Instantiate(TestingRoad1,trackPos,Quaternion.Euler(-90,-180,0));
			Addroad 		= Addroad + 2000;
		}
	
	}
	/// <summary>
	/// The four tree methods alternate sides at x = ±25 or ±27 and step AddMileStone by 300, 300,
	/// 500 and 400, so one round of calls moves it on by 1500.
	/// </summary>
	public virtual void Tree1 ()
	{
		if(AddMileStone - GlobalDefinitions.goCar.transform.position.z > MAX_DIST_FOR_RELOAD) return;
		Vector3 trackPos 		= new Vector3 ( 27,-2.096214f,AddMileStone);
		
		Instantiate(Tree1_GB,trackPos,Quaternion.Euler(0,180,0));
		AddMileStone 	=AddMileStone + 300;
		
	}
	public virtual void Tree2 ()
	{
		if(AddMileStone - GlobalDefinitions.goCar.transform.position.z > MAX_DIST_FOR_RELOAD) return;
		
		Vector3 trackPos 	= new Vector3 ( -25,-2.096214f,AddMileStone);
		
		Instantiate(Tree2_GB,trackPos,Quaternion.Euler(0,180,0));
		AddMileStone 		= AddMileStone + 300;
	}
	public virtual void Tree3 ()
	{
		if(AddMileStone - GlobalDefinitions.goCar.transform.position.z > MAX_DIST_FOR_RELOAD) return;
		
		Vector3 trackPos 	= new Vector3 ( 25,-2.096214f,AddMileStone);
		
		Instantiate(Tree3_GB,trackPos,Quaternion.Euler(0,180,0));
		AddMileStone 		= AddMileStone + 500;
	}
	public virtual void Tree4 ()
	{
		if(AddMileStone - GlobalDefinitions.goCar.transform.position.z > MAX_DIST_FOR_RELOAD) return;
		
		Vector3 trackPos 	= new Vector3 ( -27,-2.096214f,AddMileStone);
		
		Instantiate(Tree4_GB,trackPos,Quaternion.Euler(0,180,0));
		AddMileStone 		= AddMileStone + 400;
	}
	
	/// <summary>
	/// Stores the new sphere in GlobalDefinitions.goMileStone, which Update checks every frame.
	/// </summary>
	public virtual void AddSphere1 ()
	{
		GlobalDefinitions.goMileStone 		= (GameObject)Instantiate(Resources.Load("Sphere"),new Vector3(0,-2.096214f,GlobalDefinitions.goCar.transform.position.z + AddSphere),Quaternion.identity); 

	}

	/// <summary>
	/// Compares material textures by reference against carTextures; a texture that is not in the
	/// list also returns 0, the same as the first entry.
	/// </summary>
	public static int FindOtherCarColor(GameObject goOtherCar)
	{
		int nCount;
		Texture swapTexture 		= goOtherCar.transform.Find(strOtherCar).renderer.material.mainTexture;
		
		for(nCount = 0;nCount < carTextures.Length;nCount++)
		{
			if(swapTexture == carTextures[nCount]) return nCount;
		}
		
		return 0;
	}
}
