/*
 * Moves the player car forward along z each fixed step by the shared speed IncreaseMotSpeed1,
 * while Update shifts its root back along z each frame and keeps the background and engine sounds
 * looping. Start resets the static state and starts DisplaySignal, which counts SignalValue down
 * once a second. When the count reaches 1, OnGUI releases the run once and starts
 * IncreaseMotSpeed, which ramps the speed up to GlobalDefinitions.TopSpeed. OnGUI also sets
 * leftBut and rightBut from two side buttons, and a tap in the middle area starts a jump. A
 * collision spawns the carCrush object and plays "obstacle"; for bodies with a rigidbody it then
 * waits out that animation, restarts the wheel animation and speed ramp, and snaps x to the lane
 * at -9, 0 or 9.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CarAnim : MonoBehaviour
{
    public float motorSpeed;
    private float rot;
    private float turnPositionSpeed = 15f;
    private float acc;
    private float horiz;
    private float prevPos;
    private float tempTime;
    private CarMovingDir intCarMovingDir;
    private readonly float tolerance = 0.1f;
    private readonly float TrackChangeSpeed = 4f;
    public static float motorInput = 3.5f;
    private string str;
    private bool blnSoundPlayed = false;
    public GameObject FuelEnergy;
    public Vector3 oldAccel1;
    public Vector3 oldAccel2;
    public float biasFraction = 0.75f;
    public Transform carShift;
    public Transform MainCarSound;
    public int[] arrFuelPos;
    private Touch tch;
    /// <summary>
    /// Both rectangles are built once, when the class is first initialised, from the screen height
    /// at that moment, so later resolution changes don't move them.
    /// </summary>
    public static readonly Rect btnLeft = new Rect(0, Screen.height/3 , 120, 244);
    public static readonly Rect btnRight = new Rect(Screen.height/0.838f, Screen.height/3, 120, 244);
    public static Rect rectJump0;
    public static Rect rectJump1;
    public static Rect rectJump2;
    public static Rect rectJumpAcc;
    public Vector2 pos;
    public static bool blnAcceleration = true;
    private float tempZ;
    private float zVelocity;
    public Transform energySparks;
    public float posleft;
    public float posright;
    public float pos_LeftToRight;
    public float pos_RightToLeft;
    public float pos_jump;
    public bool mahi;
    public System.Object positionStore;
    public static float energyLevel;
    public float mahi1;
    public static object StopJump;
    public object StopAcceleration;
    public object leftBut;
    public object rightBut;
    public static float IncreaseMotSpeed1;
    public GUIStyle LeftUI;
    public GUIStyle RightUI;
    public GUIStyle MainUI;
    public static object CarFalse;
    public GUIStyle StartBut;
    public object LeftRightButPlay;
    public object toggle;
    public static float SignalValue;
    private GameObject dummyCar;
    private GameObject goCamera;
    public static object bgsoundPlay;
    public static GameObject goBgSound;
    public static GameObject goMainCarSound;
    public GameObject carCrush;
    private GameObject goCarCrush;

    public virtual void FixedUpdate()
    {
        // While the crash animation plays, the speed is forced to 0.4 on every step, overriding
        // whatever the collision handler or the ramp last wrote.
        if (animation.IsPlaying("obstacle"))
            IncreaseMotSpeed1 = 0.4f;
        
        
        // motorInput is copied from the ramped speed on each step, so any other write to it, such
        // as the jump tap's zero, lasts only until the next fixed step.
        motorInput = IncreaseMotSpeed1;
        Vector3 position = transform.position;
        position.z = transform.position.z + motorInput;
        transform.position = position;
    }

    public virtual void OnGUI()
    {
        // mahi1 limits this start block to a single run after Start; it fires on the first GUI
        // pass after the countdown reaches 1.
        if (mahi1 == 0)
            if ((SignalValue <= 1))
            {

                bgsoundPlay = 1;

                StopJump = 1;
                IncreaseMotSpeed1 = 0;
                // Adds 0.6 every 0.25 s starting from zero: 0.6 at once, 1.2 at 0.25 s, and so on
                // until the value is clamped at GlobalDefinitions.TopSpeed.
                InvokeRepeating("IncreaseMotSpeed", 0, 0.25F);
                AnimatedTextureUV.stopGroundAni = 0;
                LeftRightButPlay = 1;
                TimerControlScript.timeStop = 1;

                Time.timeScale = 1f;
                mahi1 = 1;
            }

        

        // Buttons and taps are handled only while TimerControlScript.seconds is at least 1.
        if (!((TimerControlScript.seconds < 1)))
        {

            // The side buttons exist only in the "buttons" control mode, and only after the start
            // block has set LeftRightButPlay. Presses during a pause, when pauseVar is not 0, are
            // ignored.
            if (((showLogo.playControl == "buttons") && object.Equals(LeftRightButPlay, 1)))
            {

                if (GUI.Button(btnLeft, string.Empty, LeftUI))
                    if (((TimerControlScript.pauseVar == 0)))
                    {

                        leftBut = 1;
                        rightBut = 0;
                    }

                

                if (GUI.Button(btnRight, string.Empty, RightUI))
                    if (((TimerControlScript.pauseVar == 0)))
                    {

                        leftBut = 0;
                        rightBut = 1;
                    }


            }


            // A press anywhere between the top 80 pixels and the bottom 70 pixels of the screen
            // starts a jump.
            if (GUI.Button(new Rect(0, 80, Screen.width, Screen.height - 150), string.Empty, string.Empty))
            {

                motorInput = 0;
                animation.Play("jump");
                AnimatedTextureUV.stopGroundAni = 0;
                StopJump = 0;
                // RoadColliwithCar restarts the wheel animation one second after the jump; a
                // collision with a rigidbody cancels that pending call.
                Invoke("ControlXPosition", 0);
                Invoke("RoadColliwithCar", 1f);
            }
                

            


        }
    }

    public virtual void Update()
    {
        // Once the car falls more than 50 units behind the camera found in Start along z, the
        // whole root object is destroyed.
        if (!((transform.position.z >= goCamera.transform.position.z - 50)))
            Destroy(transform.root.gameObject);
        

        if (transform.animation.IsPlaying("obstacle"))
        {

            // During the crash the root moves back 0.6 per frame instead of 2.844. The crush
            // object eases toward 2 units behind its spawn z over about 0.4 s, using goCarCrush
            // and tempZ, which OnCollisionEnter sets before it plays "obstacle".
            Vector3 rootPosition = transform.root.position;
            rootPosition.z = (transform.root.position.z - 0.6f);
            transform.root.position = rootPosition;
            Vector3 crushPosition = goCarCrush.transform.root.position;
            crushPosition.z = Mathf.SmoothDamp(goCarCrush.transform.root.position.z,
                tempZ - 2, ref zVelocity, 0.4f);
            goCarCrush.transform.root.position = crushPosition;
        }
        else
        {
            Vector3 rootPosition = transform.root.position;
            rootPosition.z = (transform.root.position.z - 2.844f);
            transform.root.position = rootPosition;
            // The dummy car is pinned to fixed x and y and moved back 2.4 per frame, alongside the
            // root's 2.844.
            if (dummyCar)
            {
                Vector3 dummyPosition = dummyCar.transform.position;
                dummyPosition.x = (-0.2312168f);
                dummyPosition.y = (-0.812994f);
                dummyPosition.z = (dummyPosition.z - 2.4f);
                dummyCar.transform.position = dummyPosition;
            }
        }

        if ((showLogo.soundOnOff == 1 && TimerControlScript.pauseVar == 0 && !(goBgSound.audio.isPlaying)))
            goBgSound.audio.Play();       // Playing backgound sound
        // Each sound is restarted whenever it stops while sound is on and the game isn't paused.
        // The engine sound also waits until the countdown has reached 1 or below.
        if ((showLogo.soundOnOff == 1 && TimerControlScript.pauseVar == 0 && !(SignalValue > 1) && !(goMainCarSound.audio.isPlaying)))
            goMainCarSound.audio.Play();
    }

    
    public virtual void Start()
    {
        goCamera = GameObject.Find("MainCamera");
        // AudioPlay restarts this object's AudioSource once a second, but only if sound was on
        // when Start ran.
        if ((showLogo.soundOnOff == 1))
            InvokeRepeating("AudioPlay", 0, 1);
        animation.Stop();
        posleft = 0;
        posright = 0;
        pos_LeftToRight = -8;
        pos_RightToLeft = 8;
        pos_jump = -3f;
        mahi = false;
        TimerControlScript.pauseVar = 0;


        Vector3 position = transform.position;
        position.x = 0;
        transform.position = position;

        mahi1 = 0;
        energyLevel = 1.2f;
        StopAcceleration = 0;
        StopJump = 1;
        leftBut = 0;
        rightBut = 0;
        IncreaseMotSpeed1 = 0;
        CarFalse = 0;
        bgsoundPlay = 0;
        LeftRightButPlay = 0;
        toggle = true;
        SignalValue = 6;
        InvokeRepeating("DisplaySignal", 0, 1);
        goBgSound = GameObject.Find("BgSound1");
        goMainCarSound = GameObject.Find("MainCarSound1");
        intCarMovingDir = CarMovingDir.Steady;
        arrFuelPos = new int[2];
        // Start uses dummyCar at once, so the scene needs an object with this name; Update checks
        // it before each use.
        dummyCar     = GameObject.Find("DummyCar1_1");        
        dummyCar.transform.position = new Vector3(-0.2312168f, -0.812994f, 1067.335f);


    }

    
    /// <summary>
    /// Lowers SignalValue by one per call. Starting from 6 with an immediate first call, it reads 5
    /// at 0 s, 1 at 4 s (which starts the run) and -1 at 6 s, when the repeat stops.
    /// </summary>
    public virtual void DisplaySignal()
    {
        SignalValue = SignalValue - 1;
        if ((SignalValue <= -1))
            CancelInvoke("DisplaySignal");
    }

    /// <summary>
    /// Raises the speed by 0.6 per call. On reaching GlobalDefinitions.TopSpeed it clamps the value
    /// and cancels every pending IncreaseMotSpeed call on this component.
    /// </summary>
    public virtual void IncreaseMotSpeed()
    {
        IncreaseMotSpeed1 = IncreaseMotSpeed1 + 0.6f;
        if ((IncreaseMotSpeed1 >= GlobalDefinitions.TopSpeed))
        {

            IncreaseMotSpeed1 = GlobalDefinitions.TopSpeed;
            CancelInvoke("IncreaseMotSpeed");
        }
    }

    /// <summary>
    /// Runs as a coroutine so that the rigidbody branch can wait for the crash animation to finish
    /// before recovering.
    /// </summary>
    public virtual IEnumerator OnCollisionEnter(Collision collision)
    {
        // The crush object is spawned where the hit object was, and its z is kept in tempZ for
        // Update's easing before the hit object is destroyed.
        goCarCrush = (Instantiate(carCrush, collision.transform.position, Quaternion.identity) as GameObject);
        tempZ = goCarCrush.transform.position.z;

        Destroy(collision.transform.gameObject);
        animation.Play("obstacle");
      
        // Only bodies with a rigidbody get the full recovery; any other hit just plays "obstacle"
        // and loses its object.
        if (((bool)(collision.rigidbody)))
        {
            // energyLevel is kept at 0.01 or above.
            if ((CarAnim.energyLevel <= 0.01f))
                CarAnim.energyLevel = 0.01f;        // NPC truck Collision with Car
            CancelInvoke("RoadColliwithCar");
            CarAnim.IncreaseMotSpeed1 = 1;
            animation.Play("obstacle");
            CarAnim.CarFalse = 1;
            AnimatedTextureUV.stopGroundAni = 1;
            yield return new WaitForSeconds(animation["obstacle"].length);

            CarAnimation();
            AnimatedTextureUV.stopGroundAni = 0;
            // Restarts the speed ramp at half the start rate, adding 0.6 every 0.5 s up to
            // TopSpeed.
            InvokeRepeating("IncreaseMotSpeed", 0, 0.5f);
            CarFalse = 0;

            // Snaps x to a lane. x from -3.9 to 4.1 goes to 0, x from -13 to -4.1 goes to -9, and
            // x from 4 to 13 goes to 9. The checks run in that order, so 4.05 becomes 0. Values
            // between -4.1 and -3.9, or beyond 13 either way, are left as they are.
            if (!((transform.position.x < -3.9f)))
                if ((!(transform.position.x > 4.1f)))
                {

                    Vector3 position = transform.position;
                    position.x = 0;
                    transform.position = position;
                    yield break;
                }


            if (!((transform.position.x < -13)))
                if (!((transform.position.x > -4.1f)))
                {

                    Vector3 position = transform.position;
                    position.x = -9;
                    transform.position = position;
                    yield break;
                }


            if (!((transform.position.x < 4)))
                if (!((transform.position.x > 13)))
                {

                    Vector3 position = transform.position;
                    position.x = 9;
                    transform.position = position;
                }
                    


        }
    }

    /// <summary>
    /// Invoked one second after a jump: it restarts the wheel animation and cancels any further
    /// pending call of itself.
    /// </summary>
    public virtual void RoadColliwithCar()
    {
        CarAnimation();
        CancelInvoke("RoadColliwithCar");
    }


    public virtual void AudioPlay()
    {
        audio.Play();
    }

    public virtual void CarAnimation()
    {
        animation.Play("wheel");
    }

    public virtual void Main()
    {
    }

    

}
