/*
 * Runs a main menu scene. Each OnGUI pass draws invisible buttons over scene textures, plays a
 * click sound when sound is on, and sends taps to play, settings, a top-ten score panel or a
 * three-page help view. Panels are shown and hidden by changing the alpha of GUITextures:
 * displayStatus calls dispSettings and dispTScore and stores the state in intSettings. Start must
 * run first, because it finds the scene objects by name, lays out the hit rectangles and builds
 * the top-ten text from PlayerPrefs. The settings live in static fields and
 * GlobalDefinitions.Difficulty, which setGUI reads on every pass to place and toggle the glow
 * highlights.
 */
using System;

[Serializable]
public class showLogo : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Base rect for the play button; the settings, top-score and help buttons reuse its y and
	/// size, shifted right by 150, 315 and 470 px (x 260, 425, 580).
	/// </summary>
	private UnityEngine.Rect MainMenuButtons = new UnityEngine.Rect(110, 420, 120, 60);
	/// <summary>
	/// Holds null, "play" or "help"; OnGUI compares it with "help" to switch between the help pages
	/// and the menu.
	/// </summary>
	public object activeButton;
	public UnityEngine.GameObject SettingTexture;
	private UnityEngine.GameObject TScoreTexture;
	public UnityEngine.GameObject ad_bg;
	private UnityEngine.Rect rectSlider;
	public UnityEngine.GameObject BackGroundSound;
	/// <summary>
	/// 1 means sound on and 0 means off; Update, setGUI and every click handler test it, and being
	/// static it keeps its value across scene loads.
	/// </summary>
	public static int soundOnOff = 1;
	/// <summary>
	/// setGUI matches only the exact strings "acceleration" and "buttons"; any other value leaves
	/// both control glows as they were.
	/// </summary>
	public static string playControl = "acceleration";
	private UnityEngine.GameObject goMenu;
	public UnityEngine.GUIStyle helpImage1;
	public UnityEngine.GUIStyle helpImage2;
	public UnityEngine.GUIStyle helpImage3;
	/// <summary>
	/// Help page index; only the values 1, 2 and 3 draw a page, and the next/previous buttons keep
	/// it in that range.
	/// </summary>
	public float counterPlus;
	public UnityEngine.GUIStyle AdvertiseDisply;
	public UnityEngine.GUIStyle subtitle;
	private UnityEngine.GameObject goGlowControlAcc;
	private UnityEngine.GameObject goGlowControlBtn;
	private UnityEngine.GameObject goGlowSoundOn;
	private UnityEngine.GameObject goGlowSoundOff;
	private UnityEngine.GameObject goGlowDifficulty;
	private UnityEngine.GameObject goDisableAll;
	private UnityEngine.Rect rectControls_Acceleration;
	private UnityEngine.Rect rectControls_Buttons;
	private UnityEngine.Rect rectSound_On;
	private UnityEngine.Rect rectSound_Off;
	private UnityEngine.Rect rectOpenFeint;
	private UnityEngine.Rect rectGameCenter;
	private UnityEngine.Rect rectSettingsBack;
	private static bool blnInitialized;
	/// <summary>
	/// Current panel state; OnGUI branches on Opened and TScore_Opened, and displayStatus is the
	/// usual writer.
	/// </summary>
	private SettingsFlags intSettings;
	private bool blnHelp;
	/// <summary>
	/// Loading window area; showLoading centres a 379x72 label inside its 810x520 size.
	/// </summary>
	private UnityEngine.Rect rectLoading = new UnityEngine.Rect(-4, -20, 810, 520);
	public UnityEngine.GUIStyle guiLoading;
	/// <summary>
	/// While true, OnGUI draws only the loading window and skips every menu button.
	/// </summary>
	private bool isLoading;
	public UnityEngine.GUISkin thisMetalGUISkin;
	public UnityEngine.GUIStyle ToptenFont;
	public UnityEngine.GUIStyle ToptenFont1;
	private UnityEngine.GUIStyle FontTopTen;
	/// <summary>
	/// Built once in Start as one line per rank, so the names and scores labels line up row by row.
	/// </summary>
	private string strNames;
	private string strScores;
	private UnityEngine.Rect rectNames;
	private UnityEngine.Rect rectScores;
	public virtual void Start()
	{
		// The "callcs" component is fetched and called late-bound by method-name strings, so a
		// renamed method there fails only at runtime.
		GlobalDefinitions.getClass = UnityEngine.GameObject.Find("ScriptingObject");
		GlobalDefinitions.callClass = UnityScript.Lang.UnityRuntimeServices.Invoke(GlobalDefinitions.getClass, "GetComponent", new object[]
		{
			"callcs"
		}, typeof(UnityEngine.MonoBehaviour));
		// Starts the component's initialisation only when no user is logged in; the top-score
		// panel's extra button repeats this check.
		if (!Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.Invoke(GlobalDefinitions.callClass, "isUserLoggedIn", new object[0])))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(GlobalDefinitions.callClass, "initOF", new object[0], typeof(UnityEngine.MonoBehaviour));
		}
		this.counterPlus = 1;
		this.activeButton = null;
		this.TScoreTexture = UnityEngine.GameObject.Find("TopTenScore_MainMenu");
		this.goMenu = UnityEngine.GameObject.Find("main_button");
		// Puts the top-ten texture at the settings texture's position and inset, so both panels
		// cover the same screen area.
		this.TScoreTexture.transform.position = this.SettingTexture.transform.position;
		this.TScoreTexture.guiTexture.pixelInset = this.SettingTexture.guiTexture.pixelInset;
		this.goGlowControlAcc = UnityEngine.GameObject.Find("guiGlow_Control_Acc");
		this.goGlowControlBtn = UnityEngine.GameObject.Find("guiGlow_Control_Btn");
		this.goGlowSoundOn = UnityEngine.GameObject.Find("guiGlow_Sound_On");
		this.goGlowSoundOff = UnityEngine.GameObject.Find("guiGlow_Sound_Off");
		this.goGlowDifficulty = UnityEngine.GameObject.Find("guiGlow_Difficulty");
		// Zeroes the alpha of the settings, glow and top-score textures; it must come after the
		// glow lookups above, because dispSettings uses those objects.
		this.displayStatus(SettingsFlags.Closed);
		// Time.timeScale is global and carries over between scenes, so it is reset here to normal
		// speed.
		UnityEngine.Time.timeScale = 1f;
		this.goDisableAll = UnityEngine.GameObject.Find("guiDisabled");
		this.intSettings = SettingsFlags.Closed;
		// Every settings hit rect is derived from this one: buttons (543,165), sound on (390,235),
		// sound off (543,235), slider (391,305,52,45), back (320,360,177,45).
		this.rectControls_Acceleration = new UnityEngine.Rect(390, 165, 67, 55);
		this.rectControls_Buttons = new UnityEngine.Rect(this.rectControls_Acceleration.x + 153, this.rectControls_Acceleration.y, this.rectControls_Acceleration.width, this.rectControls_Acceleration.height);
		this.rectSound_On = new UnityEngine.Rect(this.rectControls_Acceleration.x, this.rectControls_Acceleration.y + 70, this.rectControls_Acceleration.width, this.rectControls_Acceleration.height);
		this.rectSound_Off = new UnityEngine.Rect(this.rectControls_Buttons.x, this.rectSound_On.y, this.rectControls_Acceleration.width, this.rectControls_Acceleration.height);
		this.rectSlider = new UnityEngine.Rect(this.rectControls_Acceleration.x + 1, this.rectControls_Acceleration.y + 140, this.rectControls_Acceleration.width - 15, this.rectControls_Acceleration.height - 10);
		this.rectSettingsBack = new UnityEngine.Rect(this.rectControls_Acceleration.x - 70, this.rectControls_Acceleration.y + 195, this.rectControls_Acceleration.width + 110, this.rectControls_Acceleration.height - 10);
		// Reads the keys leaderboard1..leaderboard10 and leaderboardScore1..leaderboardScore10.
		// Missing keys give "" and 0, and the null starting strings concatenate as empty, so line
		// one reads "1. name".
		for (int i = 1; i <= 10; i = i + 1)
		{
			this.strNames = this.strNames + i.ToString() + ". " + UnityEngine.PlayerPrefs.GetString("leaderboard" + i.ToString()) + "\n";
			this.strScores = this.strScores + UnityEngine.PlayerPrefs.GetInt("leaderboardScore" + i.ToString()) + "\n";
		}
		this.rectNames = new UnityEngine.Rect(145, 145, 300, 300);
		// The scores column starts 305 px right of the names, at x 450.
		this.rectScores = new UnityEngine.Rect(this.rectNames.x + 305, this.rectNames.y, this.rectNames.width, this.rectNames.height);
		this.FontTopTen = this.ToptenFont;
		return;
	}
	public virtual void Update()
	{
		// Polls every frame and restarts the background audio whenever sound is on and the clip
		// has stopped.
		if (soundOnOff == 1 && !this.BackGroundSound.audio.isPlaying)
		{
			this.BackGroundSound.audio.Play();
		}
		return;
	}
	/// <summary>
	/// Lays out the glow highlights in a chain, each placed from the one before: acceleration at
	/// settings inset +277/+182, buttons +155/+1, sound on +14.5/−69, sound off +153.5/−2.5.
	/// </summary>
	public virtual void setGUI()
	{
		float x = this.SettingTexture.guiTexture.pixelInset.x + 277;
		// Rect is a struct, so the inset is copied, edited and assigned back; setting pixelInset.x
		// directly through the property would not compile.
		UnityEngine.Rect pixelInset = this.goGlowControlAcc.guiTexture.pixelInset;
		pixelInset.x = x;
		this.goGlowControlAcc.guiTexture.pixelInset = pixelInset;
		float y = this.SettingTexture.guiTexture.pixelInset.y + 182;
		UnityEngine.Rect pixelInset2 = this.goGlowControlAcc.guiTexture.pixelInset;
		pixelInset2.y = y;
		this.goGlowControlAcc.guiTexture.pixelInset = pixelInset2;
		float x2 = this.goGlowControlAcc.guiTexture.pixelInset.x + 155;
		UnityEngine.Rect pixelInset3 = this.goGlowControlBtn.guiTexture.pixelInset;
		pixelInset3.x = x2;
		this.goGlowControlBtn.guiTexture.pixelInset = pixelInset3;
		float y2 = this.goGlowControlAcc.guiTexture.pixelInset.y + 1;
		UnityEngine.Rect pixelInset4 = this.goGlowControlBtn.guiTexture.pixelInset;
		pixelInset4.y = y2;
		this.goGlowControlBtn.guiTexture.pixelInset = pixelInset4;
		float x3 = this.goGlowControlAcc.guiTexture.pixelInset.x + 14.5F;
		UnityEngine.Rect pixelInset5 = this.goGlowSoundOn.guiTexture.pixelInset;
		pixelInset5.x = x3;
		this.goGlowSoundOn.guiTexture.pixelInset = pixelInset5;
		float y3 = this.goGlowControlAcc.guiTexture.pixelInset.y - 69;
		UnityEngine.Rect pixelInset6 = this.goGlowSoundOn.guiTexture.pixelInset;
		pixelInset6.y = y3;
		this.goGlowSoundOn.guiTexture.pixelInset = pixelInset6;
		float x4 = this.goGlowSoundOn.guiTexture.pixelInset.x + 153.5F;
		UnityEngine.Rect pixelInset7 = this.goGlowSoundOff.guiTexture.pixelInset;
		pixelInset7.x = x4;
		this.goGlowSoundOff.guiTexture.pixelInset = pixelInset7;
		float y4 = this.goGlowSoundOn.guiTexture.pixelInset.y - 2.5F;
		UnityEngine.Rect pixelInset8 = this.goGlowSoundOff.guiTexture.pixelInset;
		pixelInset8.y = y4;
		this.goGlowSoundOff.guiTexture.pixelInset = pixelInset8;
		{
			// Difficulty glow x from the acceleration glow: 0 gives +30, 1 gives +115, 2 gives
			// +197; any other value keeps the previous x, while y is always set to −98.
			if (GlobalDefinitions.Difficulty == 0)
			{
				float x5 = this.goGlowControlAcc.guiTexture.pixelInset.x + 30;
				UnityEngine.Rect pixelInset9 = this.goGlowDifficulty.guiTexture.pixelInset;
				pixelInset9.x = x5;
				this.goGlowDifficulty.guiTexture.pixelInset = pixelInset9;
			}
			else
			{
				if (GlobalDefinitions.Difficulty == 1)
				{
					float x6 = this.goGlowControlAcc.guiTexture.pixelInset.x + 115;
					UnityEngine.Rect pixelInset10 = this.goGlowDifficulty.guiTexture.pixelInset;
					pixelInset10.x = x6;
					this.goGlowDifficulty.guiTexture.pixelInset = pixelInset10;
				}
				else
				{
					if (GlobalDefinitions.Difficulty == 2)
					{
						float x7 = this.goGlowControlAcc.guiTexture.pixelInset.x + 197;
						UnityEngine.Rect pixelInset11 = this.goGlowDifficulty.guiTexture.pixelInset;
						pixelInset11.x = x7;
						this.goGlowDifficulty.guiTexture.pixelInset = pixelInset11;
					}
				}
			}
		}
		float y5 = this.goGlowControlAcc.guiTexture.pixelInset.y - 98;
		UnityEngine.Rect pixelInset12 = this.goGlowDifficulty.guiTexture.pixelInset;
		pixelInset12.y = y5;
		this.goGlowDifficulty.guiTexture.pixelInset = pixelInset12;
		{
			if (showLogo.playControl == "acceleration")
			{
				this.goGlowControlAcc.active = true;
				this.goGlowControlBtn.active = false;
			}
			else
			{
				if (showLogo.playControl == "buttons")
				{
					this.goGlowControlAcc.active = false;
					this.goGlowControlBtn.active = true;
				}
			}
		}
		{
			// Turning sound off also deactivates the background sound object; turning it on
			// reactivates it.
			if (showLogo.soundOnOff == 1)
			{
				this.BackGroundSound.SetActiveRecursively(true);
				this.goGlowSoundOn.active = true;
				this.goGlowSoundOff.active = false;
			}
			else
			{
				if (showLogo.soundOnOff == 0)
				{
					this.BackGroundSound.SetActiveRecursively(false);
					this.goGlowSoundOn.active = false;
					this.goGlowSoundOff.active = true;
				}
			}
		}
		return;
	}
	public virtual void OnGUI()
	{
		if (this.isLoading)
		{
			// The loading window covers the screen, and FocusWindow keeps it in front until the
			// new scene replaces this one.
			UnityEngine.GUI.Window(0, this.rectLoading, new UnityEngine.GUI.WindowFunction(this.showLoading), string.Empty);
			UnityEngine.GUI.FocusWindow(0);
		}
		else
		{
			if (object.Equals(this.activeButton, "help"))
			{
				// Float equality works here because counterPlus only ever holds whole steps set to
				// 1 or moved by ±1.
				if (this.counterPlus == 1)
				{
					UnityEngine.GUI.Label(new UnityEngine.Rect(0, 0, 800, 480), string.Empty, this.helpImage1);
				}
				else
				{
					if (this.counterPlus == 2)
					{
						UnityEngine.GUI.Label(new UnityEngine.Rect(0, 0, 800, 480), string.Empty, this.helpImage2);
					}
					else
					{
						if (this.counterPlus == 3)
						{
							UnityEngine.GUI.Label(new UnityEngine.Rect(0, 0, 800, 480), string.Empty, this.helpImage3);
						}
					}
				}
				// Closing help resets the page to 1 and restores the menu texture alpha to 0.5,
				// undoing the 0 set when help opened.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(340, 405, 110, 70), string.Empty, string.Empty))
				{
					if (soundOnOff == 1)
					{
						this.audio.Play();
					}
					this.counterPlus = 1;
					this.activeButton = null;
					UnityEngine.Color color = this.goMenu.guiTexture.color;
					color.a = 0.5F;
					this.goMenu.guiTexture.color = color;
				}
				// Next is hidden on page 3 and previous on page 1, so the page stays within 1..3;
				// for example 1 → 2 → 3, and then next disappears.
				if (!(this.counterPlus >= 3))
				{
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(635, 80, 80, 70), string.Empty, string.Empty))
					{
						if (soundOnOff == 1)
						{
							this.audio.Play();
						}
						this.counterPlus = this.counterPlus + 1;
					}
				}
				if (!(this.counterPlus <= 1))
				{
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(55, 80, 80, 70), string.Empty, string.Empty))
					{
						if (soundOnOff == 1)
						{
							this.audio.Play();
						}
						this.counterPlus = this.counterPlus - 1;
					}
				}
			}
			else
			{
				if (this.intSettings == SettingsFlags.Opened)
				{
					// Three difficulty buttons 87 and 83 px apart (x 391, 478, 561); the else-if
					// chain handles at most one choice per event.
					if (UnityEngine.GUI.Button(this.rectSlider, string.Empty, string.Empty))
					{
						if (soundOnOff == 1)
						{
							this.audio.Play();
						}
						GlobalDefinitions.Difficulty = 0;
					}
					else
					{
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.rectSlider.x + 87, this.rectSlider.y, this.rectSlider.width, this.rectSlider.height), string.Empty, string.Empty))
						{
							if (soundOnOff == 1)
							{
								this.audio.Play();
							}
							GlobalDefinitions.Difficulty = 1;
						}
						else
						{
							if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.rectSlider.x + 170, this.rectSlider.y, this.rectSlider.width, this.rectSlider.height), string.Empty, string.Empty))
							{
								if (soundOnOff == 1)
								{
									this.audio.Play();
								}
								GlobalDefinitions.Difficulty = 2;
							}
						}
					}
					if (UnityEngine.GUI.Button(this.rectControls_Acceleration, string.Empty, string.Empty))
					{
						if (soundOnOff == 1)
						{
							this.audio.Play();
						}
						playControl = "acceleration";
					}
					else
					{
						if (UnityEngine.GUI.Button(this.rectControls_Buttons, string.Empty, string.Empty))
						{
							if (soundOnOff == 1)
							{
								this.audio.Play();
							}
							playControl = "buttons";
						}
					}
					// The click plays here whatever the old setting was, since sound was just
					// switched on; switching it off plays no click.
					if (UnityEngine.GUI.Button(this.rectSound_On, string.Empty, string.Empty))
					{
						soundOnOff = 1;
						this.audio.Play();
					}
					else
					{
						if (UnityEngine.GUI.Button(this.rectSound_Off, string.Empty, string.Empty))
						{
							soundOnOff = 0;
						}
					}
					if (UnityEngine.GUI.Button(this.rectSettingsBack, string.Empty, string.Empty))
					{
						if (soundOnOff == 1)
						{
							this.audio.Play();
						}
						// The back button is shared with the top-score panel; here it hides the
						// settings panel and returns to Closed.
						this.displayStatus(SettingsFlags.Closed);
						this.intSettings = SettingsFlags.Closed;
						blnInitialized = false;
					}
				}
				// Runs on every GUI event in any panel state, so glow positions and active flags
				// follow the settings, while their visibility comes from the alpha set by
				// dispSettings.
				this.setGUI();
				if (UnityEngine.GUI.Button(this.MainMenuButtons, string.Empty, string.Empty))
				{
					// isLoading is set before LoadLevel, so the passes that follow draw only the
					// loading window until the scene changes.
					this.isLoading = true;
					activeButton = "play";
					if (soundOnOff == 1)
					{
						this.audio.Play();
					}
					UnityEngine.Application.LoadLevel("SceneAnimation");
				}
				// The settings button can be hit only while settings are closed, and the top-score
				// button only while the top-score panel is closed.
				if (this.intSettings != SettingsFlags.Opened)
				{
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.MainMenuButtons.x + 150, this.MainMenuButtons.y, this.MainMenuButtons.width, this.MainMenuButtons.height), string.Empty, string.Empty))
					{
						if (soundOnOff == 1)
						{
							this.audio.Play();
						}
						this.displayStatus(SettingsFlags.Opened);
					}
				}
				if (this.intSettings != SettingsFlags.TScore_Opened)
				{
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.MainMenuButtons.x + 315, this.MainMenuButtons.y, this.MainMenuButtons.width, this.MainMenuButtons.height), string.Empty, string.Empty))
					{
						if (soundOnOff == 1)
						{
							this.audio.Play();
						}
						this.displayStatus(SettingsFlags.TScore_Opened);
					}
				}
				else
				{
					if (this.intSettings == SettingsFlags.TScore_Opened)
					{
						UnityEngine.GUI.Label(this.rectNames, this.strNames, this.FontTopTen);
						UnityEngine.GUI.Label(this.rectScores, this.strScores, this.FontTopTen);
						if (UnityEngine.GUI.Button(this.rectSettingsBack, string.Empty, string.Empty))
						{
							if (soundOnOff == 1)
							{
								this.audio.Play();
							}
							this.displayStatus(SettingsFlags.TScore_Closed);
						}
						// Shows the component's view if a user is logged in; otherwise it starts
						// initialisation.
						UnityEngine.Rect position = new UnityEngine.Rect(530, 230, 90, 70);
						if (UnityEngine.GUI.Button(position, string.Empty, string.Empty))
						{
							if (soundOnOff == 1)
							{
								this.audio.Play();
							}
							if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.Invoke(GlobalDefinitions.callClass, "isUserLoggedIn", new object[0])))
							{
								UnityScript.Lang.UnityRuntimeServices.Invoke(GlobalDefinitions.callClass, "showOF", new object[0], typeof(UnityEngine.MonoBehaviour));
							}
							else
							{
								UnityScript.Lang.UnityRuntimeServices.Invoke(GlobalDefinitions.callClass, "initOF", new object[0], typeof(UnityEngine.MonoBehaviour));
							}
						}
					}
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.MainMenuButtons.x + 470, this.MainMenuButtons.y, this.MainMenuButtons.width, this.MainMenuButtons.height), string.Empty, string.Empty))
				{
					if (soundOnOff == 1)
					{
						this.audio.Play();
					}
					// Switching to help hides the main menu texture by setting its alpha to 0.
					activeButton = "help";
					UnityEngine.Color color2 = this.goMenu.guiTexture.color;
					color2.a = 0;
					this.goMenu.guiTexture.color = color2;
				}
			}
			// Drawn last on every non-loading pass, so this 800x82 top strip sits above both the
			// help pages and the menu.
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, -3, 800, 82), string.Empty, this.AdvertiseDisply);
		}
		return;
	}
	public virtual void displayStatus(SettingsFlags toDoFlag)
	{
		{
			// The three *_Closed flags hide both panels, Opened shows only settings and
			// TScore_Opened only top scores; Closing, Opening and Help_Opened change no alpha but
			// are still stored below.
			if (toDoFlag == SettingsFlags.Closed || toDoFlag == SettingsFlags.TScore_Closed || toDoFlag == SettingsFlags.Help_Closed)
			{
				this.dispSettings(false);
				this.dispTScore(false);
			}
			else
			{
				if (toDoFlag == SettingsFlags.Opened)
				{
					this.dispSettings(true);
					this.dispTScore(false);
				}
				else
				{
					if (toDoFlag == SettingsFlags.TScore_Opened)
					{
						this.dispSettings(false);
						this.dispTScore(true);
					}
				}
			}
		}
		this.intSettings = toDoFlag;
		return;
	}
	/// <summary>
	/// Visible means alpha 0.5 and hidden means alpha 0, applied to the settings texture and all
	/// five glows, whether or not setGUI has made a glow inactive.
	/// </summary>
	public virtual void dispSettings(bool display)
	{
		if (display)
		{
			UnityEngine.Color color = this.SettingTexture.guiTexture.color;
			color.a = 0.5F;
			this.SettingTexture.guiTexture.color = color;
			UnityEngine.Color color2 = this.goGlowControlAcc.guiTexture.color;
			color2.a = 0.5F;
			this.goGlowControlAcc.guiTexture.color = color2;
			UnityEngine.Color color3 = this.goGlowControlBtn.guiTexture.color;
			color3.a = 0.5F;
			this.goGlowControlBtn.guiTexture.color = color3;
			UnityEngine.Color color4 = this.goGlowSoundOn.guiTexture.color;
			color4.a = 0.5F;
			this.goGlowSoundOn.guiTexture.color = color4;
			UnityEngine.Color color5 = this.goGlowSoundOff.guiTexture.color;
			color5.a = 0.5F;
			this.goGlowSoundOff.guiTexture.color = color5;
			UnityEngine.Color color6 = this.goGlowDifficulty.guiTexture.color;
			color6.a = 0.5F;
			this.goGlowDifficulty.guiTexture.color = color6;
		}
		else
		{
			UnityEngine.Color color7 = this.SettingTexture.guiTexture.color;
			color7.a = 0;
			this.SettingTexture.guiTexture.color = color7;
			UnityEngine.Color color8 = this.goGlowControlAcc.guiTexture.color;
			color8.a = 0;
			this.goGlowControlAcc.guiTexture.color = color8;
			UnityEngine.Color color9 = this.goGlowControlBtn.guiTexture.color;
			color9.a = 0;
			this.goGlowControlBtn.guiTexture.color = color9;
			UnityEngine.Color color10 = this.goGlowSoundOn.guiTexture.color;
			color10.a = 0;
			this.goGlowSoundOn.guiTexture.color = color10;
			UnityEngine.Color color11 = this.goGlowSoundOff.guiTexture.color;
			color11.a = 0;
			this.goGlowSoundOff.guiTexture.color = color11;
			UnityEngine.Color color12 = this.goGlowDifficulty.guiTexture.color;
			color12.a = 0;
			this.goGlowDifficulty.guiTexture.color = color12;
		}
		return;
	}
	public virtual void dispTScore(bool display)
	{
		if (display)
		{
			UnityEngine.Color color = this.TScoreTexture.guiTexture.color;
			color.a = 0.5F;
			this.TScoreTexture.guiTexture.color = color;
		}
		else
		{
			UnityEngine.Color color2 = this.TScoreTexture.guiTexture.color;
			color2.a = 0;
			this.TScoreTexture.guiTexture.color = color2;
		}
		return;
	}
	public virtual void showLoading(int windowId)
	{
		// Centres the label: x = (810 − 379) / 2 = 215.5 and y = (520 − 72) / 2 = 224.
		UnityEngine.GUI.Label(new UnityEngine.Rect((this.rectLoading.width - 379) / 2, (this.rectLoading.height - 72) / 2, 379, 72), string.Empty, this.guiLoading);
	}
	public virtual void Main()
	{
	}
}
