/*
 * Runs the in-race HUD and the end-of-run flow. Start resets shared statics, centers GUITextures,
 * lays out the touch regions on Car and matches the pause and sound buttons to
 * showLogo.soundOnOff. OnGUI runs on every GUI event and picks one layer to draw: the menu confirm
 * window, the name prompt, the loading window, or otherwise the HUD itself. The HUD drains the
 * countdown, draws time, distance, level and score, and unlocks score achievements. It ends the
 * run when time or fuel is gone, and otherwise handles pause, menu, sound and speed buttons.
 * Pausing is shared through the static pauseVar and Time.timeScale.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class TimerControlScript : MonoBehaviour
{
/// <summary>
/// Countdown in seconds. Start does not reset it, and OnGUI drains it only while timeStop holds a
/// boxed int 1.
/// </summary>
public static float seconds=0;
/// <summary>
/// Recomputed on every HUD pass as camera z / 100 plus the crush bonus.
/// </summary>
public static float score=0;
public static float Dist=0;
public GUIStyle myStyle;
public GUIStyle mainmenuStyel2;
public GUIStyle LeftUI;
public GUIStyle RightUI;
public GUIStyle PlayPause;
public GUIStyle LevelsGUI;
public GUIStyle Level_ScoreDesplay;
public GUIStyle Fontstyle;
public GUIStyle WinGame;
public GUIStyle trophy;
public GUIStyle subtitle;
public GUIStyle heading_4g;
public GUIStyle subtitle_4g;
public Texture hurryup;
public GameObject gamestatus;
private Rect rectText1=new Rect(220, 110, 500, 50);
/// <summary>
/// Boxed value, tested with object.Equals(timeStop, 1), which is true only for a boxed int 1; a
/// boxed 1f would not match. Start stores int 0.
/// </summary>
public static object timeStop;
public static float Levels;
/// <summary>
/// Boxed int: 0 while sound is on, so the sound button turns it off; 1 while sound is off. OnGUI
/// draws neither sound button if it is anything else.
/// </summary>
public object soundOnOffBut;
public static int LEVEL_TIME;
private Animation aniGuiPlayPause;
private GameObject goGuiPlayPause;
private GameObject goSpeedUp;
private Rect rectSubmitGUI;
private Rect rectLeftUI;
private Rect rectRightUI;
private Rect rectButton0;
private Rect rectPlay;
private Rect rectMenu;
private Rect rectSpeed;
private Rect rectSound;
public static GameObject goGuiEnergyBar;
private GUITexture guiEnergyBar;
public Texture[] guiFuel;
public GUIStyle left_bg;
public GUIStyle right_bg;
public GameObject pauseOnBut;
public GameObject pauseOffBut;
public GameObject SoundOnBut;
public GameObject SoundOffBut;
public GameObject SPEEDUP_DISABLED;
public GameObject SPEEDUP_ENABLED;
private GameObject goFuelGreen;
private GameObject dashBoard;
public GUIStyle AdvertiseDisply;
private bool isMenuClicked=false;
private bool isSubmit=false;
private GameObject goDisableAll;
public GUISkin thisMetalGUISkin;
/// <summary>
/// 0 while running, 1 while paused; gamePause switches it and PlayPauseAni reads it.
/// </summary>
public static int pauseVar=0;
private bool speedUp=false;
public Transform MainCarSound;
public Transform BgSound;
private Rect rectSubmit=new Rect(200, 320, 190, 45);
/// <summary>
/// True while the speed-up is off. Each press of rectSpeed flips it and doubles or halves the
/// speeds.
/// </summary>
private bool btnSpeed=true;
/// <summary>
/// One flag per medal tier, set once the tier's unlock branch has run, so each tier is tried only
/// once per scene load.
/// </summary>
private bool isBronze=false;
private bool isSilver=false;
private bool isGold=false;
private bool isPlatinum=false;
private Rect rectTime=new Rect(125, 415, 100, 25);
private Rect rectDist=new Rect(90, 448, 100, 35);
private Rect rectLevel=new Rect(700, 416, 100, 25);
private Rect rectScore=new Rect(680, 448, 100, 25);
/// <summary>
/// Centered from the screen size when the object is built; an 800x480 screen gives (200, 140, 400,
/// 200).
/// </summary>
private Rect rectGCMsg=new Rect((Screen.width - 400) / 2, (Screen.height - 200) / 2, 400, 200);
private Rect rectLoading=new Rect(-4, -20, 810, 520);
private bool isLoading=false;
public GUIStyle guiLoading;
public string playerName=string.Empty;
public virtual  void  Awake (  ) 
{
}
public virtual  void  Start (  ) 
{
GameObject goSound=GameObject.Find("ScriptingObject");
Component ccs=goSound.GetComponent("callcs");
dashBoard=GameObject.Find("DashBoard");
goDisableAll=GameObject.Find("guiDisabled");
int halfScreenWidth;
// The dimming overlay starts fully transparent; the windows raise its alpha to 0.3 and their
// buttons set it back to 0.
Color alpha=goDisableAll.guiTexture.color;
alpha.a=0;
goDisableAll.guiTexture.color=alpha;
score=0;
timeStop=0;
Levels=1;
// The game-over screen leaves timeScale at 0, and its retry button reloads this scene.
Time.timeScale=1;
// soundOnOff 1 shows the sound-off button and 0 shows sound-on. Any other value leaves
// soundOnOffBut null and the buttons untouched.
if(showLogo.soundOnOff == 1)
{
soundOnOffBut=0;
pauseOffBut.SetActiveRecursively(false);
pauseOnBut.SetActiveRecursively(true);
SoundOffBut.SetActiveRecursively(true);
SoundOnBut.SetActiveRecursively(false);
}
else
{
if(showLogo.soundOnOff == 0)
{
soundOnOffBut=1;
pauseOffBut.SetActiveRecursively(false);
pauseOnBut.SetActiveRecursively(true);
SoundOffBut.SetActiveRecursively(false);
SoundOnBut.SetActiveRecursively(true);
}
}
goGuiPlayPause=GameObject.Find("guiPlayPause");
goSpeedUp=GameObject.Find("guiSpeedUp");
goGuiEnergyBar=GameObject.Find("guiEnergyBar");
goFuelGreen=GameObject.Find("fuel_green");
halfScreenWidth=Screen.width / 2;
// Centers the bar horizontally: for an 800-wide screen and a 200-wide inset, x = 400 - 100 = 300.
float x=halfScreenWidth - goGuiEnergyBar.guiTexture.pixelInset.width / 2;
Rect energyInset=goGuiEnergyBar.guiTexture.pixelInset;
energyInset.x=x;
goGuiEnergyBar.guiTexture.pixelInset=energyInset;
rectButton0=new Rect(Screen.width / 2 - 48, Screen.height - 45, 96, Screen.height - (goGuiPlayPause.guiTexture.pixelInset.y - 10));
// Touch regions on an 800x480 layout. The side buttons are 100 wide and span y 96 to 305, and the
// right one starts at x 700.
Car.btnLeft=new Rect(0, 96, 100, 209);
Car.btnRight=new Rect(800 - Car.btnLeft.width, Car.btnLeft.y, Car.btnLeft.width, Car.btnLeft.height);
Car.rectJump0=new Rect(0, 0, 800, Car.btnLeft.y);
// Middle strip between the two side buttons: x 100, width 800 - 200 = 600, same height as the
// buttons.
Car.rectJump1=new Rect(Car.btnLeft.xMax, Car.rectJump0.height, 800 - (Car.btnLeft.width + Car.btnLeft.width), Car.btnLeft.height);
// Strip below the buttons down to 20 px past the dashboard top; a 100-high dashboard gives 480 -
// 100 - 305 + 20 = 95.
Car.rectJump2=new Rect(0, Car.btnLeft.yMax, 800, 480 - dashBoard.guiTexture.pixelInset.height - Car.rectJump1.yMax + 20);
Car.rectJumpAcc=new Rect(0, 0, 800, 480 - dashBoard.guiTexture.pixelInset.height + 20);
if(showLogo.playControl == "acceleration")
{
Car.blnAcceleration=true;
}
else
{
Car.blnAcceleration=false;
}
GlobalDefinitions.intTotalCrushBonus=0;
GlobalDefinitions.intTimeDisplay=0;
rectSubmitGUI=new Rect(100, 60, 500, 500);
// Centers the game-status texture; it stays hidden until a game-over branch activates it.
float statusX=(Screen.width - gamestatus.guiTexture.pixelInset.width) / 2;
Rect statusInset=gamestatus.guiTexture.pixelInset;
statusInset.x=statusX;
gamestatus.guiTexture.pixelInset=statusInset;
gamestatus.active=false;
}
public virtual  void  OnGUI (  ) 
{
// The top banner is drawn before the layer choice, so it shows under every window and the HUD.
GUI.Label(new Rect(0, (-3), 800, 82), string.Empty, AdvertiseDisply);
// Order of precedence: menu confirm, then name prompt, then loading, then the HUD. Only one window
// with id 0 is drawn per pass.
if(isMenuClicked == true)
{
float alpha=0.3f;
Color disableColor=goDisableAll.guiTexture.color;
disableColor.a=alpha;
goDisableAll.guiTexture.color=disableColor;
GUI.skin=thisMetalGUISkin;
GUI.Window(0, rectGCMsg, showAlert, string.Empty, GUI.skin.GetStyle("window"));
GUI.FocusWindow(0);
}
else
{
if(isSubmit == true)
{
float alpha1=0.3f;
Color disableColor1=goDisableAll.guiTexture.color;
disableColor1.a=alpha1;
goDisableAll.guiTexture.color=disableColor1;
GUI.skin=thisMetalGUISkin;
GUI.Window(0, rectGCMsg, showPrompt, string.Empty, GUI.skin.GetStyle("window"));
GUI.FocusWindow(0);
}
else
{
if(isLoading == true)
{
GUI.Window(0, rectLoading, showLoading, string.Empty, GUI.skin.GetStyle("window"));
GUI.FocusWindow(0);
}
else
{
if(object.Equals(timeStop, 1) && Event.current.type == EventType.Repaint)
{
// OnGUI runs once per GUI event, several times a frame; the clock drains on the repaint event
// alone, once a frame, however many events occur.
seconds -= Time.deltaTime;
}
// The warning shows only while strictly between 0 and 11 seconds remain.
if((seconds < 11) && (seconds > 0))
{
GUI.Label(new Rect(297, 32, 200, 133), hurryup);
}
GlobalDefinitions.intTimeDisplay=(int)Mathf.Floor(seconds - Mathf.Floor(seconds / 60) * 60);
if(GlobalDefinitions.intTimeDisplay < 10)
{
GUI.Label(rectTime, "0" + GlobalDefinitions.intTimeDisplay, mainmenuStyel2);
}
else
{
GUI.Label(rectTime, string.Empty + GlobalDefinitions.intTimeDisplay, mainmenuStyel2);
}
score=GlobalDefinitions.goMainCamera.transform.position.z / 100 + GlobalDefinitions.intTotalCrushBonus;
GlobalDefinitions.intDistance=(int)Mathf.Floor(SphereAdd.DistOfCar);
GUI.Label(rectDist, GlobalDefinitions.intDistance + " M", mainmenuStyel2);
GUI.Label(rectLevel, "" + Mathf.Floor(Levels), mainmenuStyel2);
// Right-aligned to nine characters; any score of 1 or less shows as 0.
GUI.Label(rectScore, string.Format("{0,9}", score > 1 ? Mathf.Floor(score) : 0), mainmenuStyel2);
// Tiers are an else-if chain, so only one is tried per pass. A score past several thresholds
// unlocks them one per pass in rising order. Example: at 60000 with no flags set, bronze runs
// first, then silver on the next pass. The flag is set even when the user is not logged in or
// Difficulty is not 0 to 2, so that tier is not retried.
if((score >= 25000) && (isBronze == false))
{
if(GlobalDefinitions.Difficulty == 0)
{
// The reflected call returns object; the cast to bool throws if the method returns anything else.
if(((bool)InvokeByName(GlobalDefinitions.callClass, "isUserLoggedIn")) == true)
{
InvokeByName(GlobalDefinitions.callClass, "unlockAchievement", 837342);
}
}
else
{
if(GlobalDefinitions.Difficulty == 1)
{
if(((bool)InvokeByName(GlobalDefinitions.callClass, "isUserLoggedIn")) == true)
{
InvokeByName(GlobalDefinitions.callClass, "unlockAchievement", 837382);
}
}
else
{
if(GlobalDefinitions.Difficulty == 2)
{
if(((bool)InvokeByName(GlobalDefinitions.callClass, "isUserLoggedIn")) == true)
{
InvokeByName(GlobalDefinitions.callClass, "unlockAchievement", 837422);
}
}
}
}
isBronze=true;
}
else
{
if((score >= 50000) && (isSilver == false))
{
if(GlobalDefinitions.Difficulty == 0)
{
if(((bool)InvokeByName(GlobalDefinitions.callClass, "isUserLoggedIn")) == true)
{
InvokeByName(GlobalDefinitions.callClass, "unlockAchievement", 837352);
}
}
else
{
if(GlobalDefinitions.Difficulty == 1)
{
if(((bool)InvokeByName(GlobalDefinitions.callClass, "isUserLoggedIn")) == true)
{
InvokeByName(GlobalDefinitions.callClass, "unlockAchievement", 837392);
}
}
else
{
if(GlobalDefinitions.Difficulty == 2)
{
if(((bool)InvokeByName(GlobalDefinitions.callClass, "isUserLoggedIn")) == true)
{
InvokeByName(GlobalDefinitions.callClass, "unlockAchievement", 837432);
}
}
}
}
isSilver=true;
}
else
{
if((score >= 75000) && (isGold == false))
{
if(GlobalDefinitions.Difficulty == 0)
{
if(((bool)InvokeByName(GlobalDefinitions.callClass, "isUserLoggedIn")) == true)
{
InvokeByName(GlobalDefinitions.callClass, "unlockAchievement", 837362);
}
}
else
{
if(GlobalDefinitions.Difficulty == 1)
{
if(((bool)InvokeByName(GlobalDefinitions.callClass, "isUserLoggedIn")) == true)
{
InvokeByName(GlobalDefinitions.callClass, "unlockAchievement", 837402);
}
}
else
{
if(GlobalDefinitions.Difficulty == 2)
{
if(((bool)InvokeByName(GlobalDefinitions.callClass, "isUserLoggedIn")) == true)
{
InvokeByName(GlobalDefinitions.callClass, "unlockAchievement", 837442);
}
}
}
}
isGold=true;
}
else
{
if((score >= 100000) && (isPlatinum == false))
{
if(GlobalDefinitions.Difficulty == 0)
{
if(((bool)InvokeByName(GlobalDefinitions.callClass, "isUserLoggedIn")) == true)
{
InvokeByName(GlobalDefinitions.callClass, "unlockAchievement", 837372);
}
}
else
{
if(GlobalDefinitions.Difficulty == 1)
{
if(((bool)InvokeByName(GlobalDefinitions.callClass, "isUserLoggedIn")) == true)
{
InvokeByName(GlobalDefinitions.callClass, "unlockAchievement", 837412);
}
}
else
{
if(GlobalDefinitions.Difficulty == 2)
{
if(((bool)InvokeByName(GlobalDefinitions.callClass, "isUserLoggedIn")) == true)
{
InvokeByName(GlobalDefinitions.callClass, "unlockAchievement", 837452);
}
}
}
}
isPlatinum=true;
}
}
}
}
// Time-up ends the run only once the car is in neither the obstacle nor the jump animation. While
// this holds, it runs on every pass, clamping seconds to 0 and freezing time.
if(((seconds <= 1) && (! GlobalDefinitions.goCar.animation.IsPlaying("obstacle") && ! GlobalDefinitions.goCar.animation.IsPlaying("jump"))))
{
UnityEngine.Object.Destroy(Car.goBgSound.audio);
UnityEngine.Object.Destroy(Car.goMainCarSound.audio);
seconds=0;
AnimatedTextureUV.stopGroundAni=1;
Time.timeScale=0;
// The first button opens the name prompt through isSubmit on the next pass. The second, 210 px to
// the right, reloads mainScene, whose Start restores timeScale.
if(GUI.Button(rectSubmit, string.Empty, string.Empty) == true)
{
if(showLogo.soundOnOff == 1)
{
audio.Play();
}
isSubmit=true;
AnimatedTextureUV.stopGroundAni=1;
}
if(GUI.Button(new Rect(rectSubmit.x + 210, rectSubmit.y, rectSubmit.width, rectSubmit.height), string.Empty, string.Empty) == true)
{
if(showLogo.soundOnOff == 1)
{
audio.Play();
}
Application.LoadLevel("mainScene");
}
gamestatus.active=true;
// The group offsets its contents by (100, 60), so rectText1 lands at (320, 170) on screen.
GUI.BeginGroup(rectSubmitGUI);
GUI.Label(rectText1, "Game Over !", subtitle_4g);
GUI.Label(new Rect(rectText1.x + 7, rectText1.y + 50, rectText1.width, rectText1.height), "Time up !!!", heading_4g);
GUI.Label(new Rect(rectText1.x - 35, rectText1.y + 100, rectText1.width, rectText1.height), "Your final score: " + Mathf.Floor(score), subtitle_4g);
GUI.EndGroup();
}
else
{
gamestatus.active=false;
// Fuel game-over: same layout as time-up, but the retry button sits 250 px right of rectSubmit,
// and the fuel bar and its green fill are hidden.
if((GlobalDefinitions.intDistLeftWithFuel <= 0 && ! GlobalDefinitions.goCar.animation.IsPlaying("obstacle") && ! GlobalDefinitions.goCar.animation.IsPlaying("jump")))
{
Color alpha2=goFuelGreen.guiTexture.color;
alpha2.a=0;
goFuelGreen.guiTexture.color=alpha2;
UnityEngine.Object.Destroy(Car.goBgSound.audio);
UnityEngine.Object.Destroy(Car.goMainCarSound.audio);
Time.timeScale=0;
AnimatedTextureUV.stopGroundAni=1;
if(GUI.Button(rectSubmit, string.Empty, string.Empty) == true)
{
if(showLogo.soundOnOff == 1)
{
audio.Play();
}
isSubmit=true;
AnimatedTextureUV.stopGroundAni=1;
}
if(GUI.Button(new Rect(rectSubmit.x + 250, rectSubmit.y, rectSubmit.width, rectSubmit.height), string.Empty, string.Empty) == true)
{
if(showLogo.soundOnOff == 1)
{
audio.Play();
}
Application.LoadLevel("mainScene");
}
gamestatus.active=true;
GUI.BeginGroup(rectSubmitGUI);
GUI.Label(rectText1, "Game Over !", subtitle_4g);
GUI.Label(new Rect(rectText1.x - 10, rectText1.y + 50, rectText1.width, rectText1.height), "Fuel finished !!!", heading_4g);
GUI.Label(new Rect(rectText1.x - 35, rectText1.y + 100, rectText1.width, rectText1.height), "Your final score: " + Mathf.Floor(score), subtitle_4g);
GUI.EndGroup();
goGuiEnergyBar.active=false;
}
else
{
// A negative index skips the texture swap; any index up to the largest used must exist in guiFuel.
if(GlobalDefinitions.intCurrentFuelIndex >= 0)
{
goGuiEnergyBar.guiTexture.texture=guiFuel[GlobalDefinitions.intCurrentFuelIndex];
gamestatus.active=false;
}
// Play and pause share rectPlay; pauseVar decides which action the click takes.
if(pauseVar == 0)
{
if(GUI.Button(rectPlay, string.Empty, string.Empty) == true)
{
gamePause(true);
}
}
else
{
if(pauseVar == 1)
{
if(GUI.Button(rectPlay, string.Empty, string.Empty) == true)
{
gamePause(false);
}
}
}
// Opens the confirm window and pauses, so the next pass draws showAlert instead of the HUD.
if(GUI.Button(rectMenu, string.Empty, string.Empty) == true)
{
if(showLogo.soundOnOff == 1)
{
audio.Play();
}
isMenuClicked=true;
gamePause(true);
}
if(showLogo.playControl == "buttons")
{
GUI.Box(Car.btnLeft, string.Empty, LeftUI);
GUI.Box(Car.btnRight, string.Empty, RightUI);
}
// The sound toggle responds only while running.
if(pauseVar == 0)
{
if((object.Equals(soundOnOffBut, 1)) && (GUI.Button(rectSound, string.Empty, string.Empty) == true))
{
showLogo.soundOnOff=1;
SoundOffBut.SetActiveRecursively(true);
SoundOnBut.SetActiveRecursively(false);
soundOnOffBut=0;
}
if((object.Equals(soundOnOffBut, 0)) && (GUI.Button(rectSound, string.Empty, string.Empty) == true))
{
// Turning sound off stops both looping sources and destroys any spawned sound clones still in the
// scene.
showLogo.soundOnOff=0;
Car.goBgSound.audio.Stop();
Car.goMainCarSound.audio.Stop();
UnityEngine.Object.Destroy(GameObject.Find("CarHitFerariSound(Clone)"));
UnityEngine.Object.Destroy(GameObject.Find("CarShiftSound(Clone)"));
UnityEngine.Object.Destroy(GameObject.Find("ObsSound(Clone)"));
SoundOffBut.SetActiveRecursively(false);
SoundOnBut.SetActiveRecursively(true);
soundOnOffBut=1;
}
}
// The speed toggle works only while running. The first press doubles TopSpeed and
// Car.IncreaseMotSpeed1, and the second halves them back.
if((btnSpeed == true && pauseVar == 0))
{
SPEEDUP_DISABLED.SetActiveRecursively(true);
SPEEDUP_ENABLED.SetActiveRecursively(false);
if(GUI.Button(rectSpeed, string.Empty, string.Empty) == true)
{
btnSpeed=false;
if(showLogo.soundOnOff == 1)
{
audio.Play();
}
GlobalDefinitions.TopSpeed *= 2;
Car.IncreaseMotSpeed1 *= 2;
}
}
else
{
if((btnSpeed == false && pauseVar == 0))
{
SPEEDUP_DISABLED.SetActiveRecursively(false);
SPEEDUP_ENABLED.SetActiveRecursively(true);
if(GUI.Button(rectSpeed, string.Empty, string.Empty) == true)
{
btnSpeed=true;
if(showLogo.soundOnOff == 1)
{
audio.Play();
}
GlobalDefinitions.TopSpeed /= 2;
Car.IncreaseMotSpeed1 /= 2;
}
}
}
}
}
}
}
}
}
/// <summary>
/// WaitForSeconds uses scaled time, so the wait runs while the game still moves. It freezes time
/// only if the game is still paused when the wait ends.
/// </summary>
public virtual  IEnumerator PlayPauseAni ( float fltWait  ) 
{
yield return new WaitForSeconds(fltWait);
if(pauseVar == 1)
{
Time.timeScale=0;
}
}
public virtual  void  Update (  ) 
{
}
/// <summary>
/// Yes shows the loading window and loads showlogo. No clears the overlay and resumes through
/// gamePause(false).
/// </summary>
public virtual  void  showAlert ( int windowId  ) 
{
Rect rectTitle=new Rect(150, 20, rectGCMsg.width - 20, 50);
Rect rectOk=new Rect(50, 125, 150, 60);
GUI.Label(rectTitle, "\nAre you sure?", subtitle);
GUI.Label(new Rect(90, 50, rectGCMsg.width - 20, rectGCMsg.height * 0.5f), "\nGame progress will not be saved.", subtitle);
if(GUI.Button(rectOk, "Yes") == true)
{
isMenuClicked=false;
isLoading=true;
Color alpha1=goDisableAll.guiTexture.color;
alpha1.a=0;
goDisableAll.guiTexture.color=alpha1;
Application.LoadLevel("showlogo");
}
else
{
if(GUI.Button(new Rect(rectOk.x + 160, rectOk.y, rectOk.width, rectOk.height), "No") == true)
{
isMenuClicked=false;
Color alpha3=goDisableAll.guiTexture.color;
alpha3.a=0;
goDisableAll.guiTexture.color=alpha3;
gamePause(false);
}
}
}
/// <summary>
/// Takes a boxed bool, and the cast throws on anything else. Pausing stops the engine and
/// background loops, destroys the spawned sound clones and stops jumps and ground animation. Time
/// freezes 0.083 s later through PlayPauseAni, not at once.
/// </summary>
public virtual  void  gamePause ( object isPaused  ) 
{
if(((bool)isPaused) == true)
{
pauseOffBut.SetActiveRecursively(true);
pauseOnBut.SetActiveRecursively(false);
if(showLogo.soundOnOff == 1)
{
audio.Play();
}
Car.goBgSound.audio.Stop();
Car.goMainCarSound.audio.Stop();
UnityEngine.Object.Destroy(GameObject.Find("CarHitFerariSound(Clone)"));
UnityEngine.Object.Destroy(GameObject.Find("CarShiftSound(Clone)"));
UnityEngine.Object.Destroy(GameObject.Find("ObsSound(Clone)"));
Car.StopJump=0;
AnimatedTextureUV.stopGroundAni=1;
pauseVar=1;
StartCoroutine(PlayPauseAni(0.083f));
}
else
{
if(((bool)isPaused) == false)
{
pauseOffBut.SetActiveRecursively(false);
pauseOnBut.SetActiveRecursively(true);
if(showLogo.soundOnOff == 1)
{
audio.Play();
}
Car.StopJump=1;
AnimatedTextureUV.stopGroundAni=0;
pauseVar=0;
// Resuming restores timeScale directly; a PlayPauseAni still pending from a quick pause-resume
// then finds pauseVar 0 and leaves time running.
Time.timeScale=1;
}
}
}
/// <summary>
/// Name entry shown after the game-over submit button. The field keeps at most 15 characters, and
/// focus is forced back to it on every pass.
/// </summary>
public virtual  void  showPrompt ( int windowId  ) 
{
Rect rectPlayerText=new Rect(120, 20, rectGCMsg.width - 20, 50);
Rect rectOk=new Rect(50, 125, 150, 60);
GUI.Label(rectPlayerText, "\nPlease enter your name", subtitle);
GUI.SetNextControlName("MyTextField");
playerName=GUI.TextField(new Rect(105, 80, 200, 50), playerName, 15);
if(GUI.Button(rectOk, "Ok", GUI.skin.GetStyle("button")) == true)
{
isSubmit=false;
isLoading=true;
// An empty name is stored as "Unknown" before HighScore2 loads.
HighScoreStore1.playerName=(!(playerName == string.Empty)) ? playerName : "Unknown";
Color alpha1=goDisableAll.guiTexture.color;
alpha1.a=0;
goDisableAll.guiTexture.color=alpha1;
Application.LoadLevel("HighScore2");
}
else
{
// Cancel only closes the prompt. Time stays frozen and the game-over condition still holds, so the
// game-over screen returns.
if(GUI.Button(new Rect(rectOk.x + 160, rectOk.y, rectOk.width, rectOk.height), "Cancel") == true)
{
isSubmit=false;
Color alpha3=goDisableAll.guiTexture.color;
alpha3.a=0;
goDisableAll.guiTexture.color=alpha3;
}
}
GUI.FocusControl("MyTextField");
}
public virtual  void  showLoading ( int windowId  ) 
{
// Centers a 379x72 label in the 810x520 window: x = 215.5, y = 224.
GUI.Label(new Rect((rectLoading.width - 379) / 2, (rectLoading.height - 72) / 2, 379, 72), string.Empty, guiLoading);
}
/// <summary>
/// Assigns the button rects that OnGUI reads; until this runs they stay zero-sized. Menu is at x
/// 170, play at 270, sound at 455, speed at 535.
/// </summary>
public virtual  void  Main (  ) 
{
rectMenu=new Rect(170, 400, 90, 80);
rectPlay=new Rect(rectMenu.x + 100, rectMenu.y, 70, rectMenu.height);
rectSound=new Rect(rectPlay.x + 185, rectPlay.y, rectPlay.width, rectPlay.height);
rectSpeed=new Rect(rectMenu.x + 365, rectMenu.y, rectMenu.width, rectMenu.height);
}
/// <summary>
/// GetMethod finds a public method by name, so an overloaded name throws AmbiguousMatchException. A
/// missing name yields null, and the Invoke call then throws.
/// </summary>
private static object InvokeByName ( object target, string methodName, params object[] args  ) 
{
return target.GetType().GetMethod(methodName).Invoke(target, args);
}
}
