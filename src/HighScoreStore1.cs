/*
 * Runs the local top-ten leaderboard screen. Awake reads saved names and scores from PlayerPrefs.
 * Start records the latest score online, when logged in, and in the local table, saves all ten
 * slots and builds the two static column strings that OnGUI draws. OnGUI shows a loading window, a
 * confirm-clear dialog, or the table with its buttons, checked in that order of priority.
 * playerName is static so the name-entry scene can set it before this scene loads.
 */
using UnityEngine;

[System.Serializable]
public class HighScoreStore1 : MonoBehaviour
{
	public static string stringToShow1;

	public static string stringToShow2;

	public static string playerName;

	public iPhoneKeyboard keyboard;

	public GUIStyle ToptenLabel;

	public GUIStyle subtitle;

	public GUIStyle ToptenFont1;

	public GUIStyle Glow;

	public GUIStyle whiteGlow;

	public GameObject topscore;

	public string[] aPlayerNames;

	public int[] aPlayerScores;

	public GameObject BackGroundSound;

	public GUIStyle AdvertiseDisply;

	private SettingsFlags intSettings;

	private GameObject goDisableAll;

	private bool isClear;

	public GUISkin thisMetalGUISkin;

	private Rect rectGCMsg;

	private Rect rectLoading;

	private bool isLoading;

	public GUIStyle guiLoading;

	private string LeaderboardId;

	public HighScoreStore1()
	{
		checked
		{
			this.aPlayerNames = new string[10];
			this.aPlayerScores = new int[10];
			// This centres a 400x200 window, so an 800x480 screen gives x 200 and y 140.
			this.rectGCMsg = new Rect((Screen.width - 400) / 2, (Screen.height - 200) / 2, 400, 200);
			this.rectLoading = new Rect(-4, -20, 810, 520);
		}
	}

	public virtual void Awake()
	{
		Time.timeScale = 1f;
		checked
		{
			this.aPlayerNames = new string[10];
			this.aPlayerScores = new int[10];
			HighScoreStore1.stringToShow1 = string.Empty;
			HighScoreStore1.stringToShow2 = string.Empty;
			int index = 0;
			// Reading stops at the first missing slot, so the later entries keep their empty
			// defaults: null names and 0 scores.
			while (index < 10)
			{
				if (PlayerPrefs.HasKey("leaderboard" + (index + 1).ToString()))
				{
					this.aPlayerNames[index] = PlayerPrefs.GetString("leaderboard" + (index + 1).ToString());
					this.aPlayerScores[index] = PlayerPrefs.GetInt("leaderboardScore" + (index + 1).ToString());
					index++;
				}
				else
				{
					break;
				}
			}
		}
	}

	public virtual void Start()
	{
		this.goDisableAll = GameObject.Find("guiDisabled");
		if (showLogo.soundOnOff == 1)
		{
			this.BackGroundSound.SetActiveRecursively(true);
		}
		else
		{
			this.BackGroundSound.SetActiveRecursively(false);
		}
		this.submitHighScore();
		this.intSettings = SettingsFlags.Closed;
	}

	public virtual void Update()
	{
		if (showLogo.soundOnOff == 1)
		{
			if (!this.BackGroundSound.audio.isPlaying)
			{
				this.BackGroundSound.audio.Play();
			}
		}
	}

	public virtual void submitHighScore()
	{
		float score = TimerControlScript.score;
		int difficulty = GlobalDefinitions.Difficulty;
		// A difficulty outside 0 to 2 leaves LeaderboardId unassigned.
		switch (difficulty)
		{
			case 0:
			{
				this.LeaderboardId = "LEADERBOARD_ID_LOW";
				break;
			}
			case 1:
			{
				this.LeaderboardId = "LEADERBOARD_ID_MEDIUM";
				break;
			}
			case 2:
			{
				this.LeaderboardId = "LEADERBOARD_ID_HIGH";
				break;
			}
		}
		checked
		{
			// Both of these calls are dispatched by name on GlobalDefinitions.callClass.
			bool isLoggedIn = Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.Invoke(GlobalDefinitions.callClass, "isUserLoggedIn", new object[0]));
			if (isLoggedIn)
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(GlobalDefinitions.callClass, "submitScore", new object[]{score, this.LeaderboardId}, typeof(MonoBehaviour));
			}
			// Scanning from slot 9 down to 0, every slot whose score does not exceed the new score
			// overwrites insertIndex, so it ends at the first such slot. With scores 500, 300,
			// 100, 0... and a new score of 250, it ends at 2. A tie is placed ahead of the equal
			// entry. If every slot beats the score, it stays 10 and the table is copied unchanged.
			int insertIndex = this.aPlayerScores.Length;
			int index = 9;
			do
			{
				if (!(this.aPlayerScores[index] > score))
				{
					insertIndex = index;
				}
				index--;
			}
			while (index >= 0);
			int[] newScores = new int[10];
			string[] newNames = new string[10];
			index = 9;
			do
			{
				// Entries below the insert point move down one slot, and the old tenth entry falls
				// off.
				if (index > insertIndex)
				{
					newScores[index] = this.aPlayerScores[index - 1];
					newNames[index] = this.aPlayerNames[index - 1];
				}
				else if (index == insertIndex)
				{
					// The cast drops the fraction, so 249.9 is stored as 249.
					newScores[index] = (int)score;
					newNames[index] = HighScoreStore1.playerName;
				}
				else
				{
					newScores[index] = this.aPlayerScores[index];
					newNames[index] = this.aPlayerNames[index];
				}
				index--;
			}
			while (index >= 0);
			int copyIndex = 0;
			while (copyIndex < 10)
			{
				this.aPlayerNames[copyIndex] = newNames[copyIndex];
				this.aPlayerScores[copyIndex] = newScores[copyIndex];
				copyIndex++;
			}
			// All ten slots are written, even empty ones, so the next Awake can read a full run of
			// keys.
			index = 0;
			while (index < 10)
			{
				PlayerPrefs.SetString("leaderboard" + (index + 1).ToString(), this.aPlayerNames[index]);
				PlayerPrefs.SetInt("leaderboardScore" + (index + 1).ToString(), this.aPlayerScores[index]);
				index++;
			}
			index = 0;
			// Each pass appends a line like "1. name" to the name column and the matching score to
			// the score column. Awake cleared both strings beforehand.
			while (index < this.aPlayerNames.Length)
			{
				HighScoreStore1.stringToShow1 = HighScoreStore1.stringToShow1 + (index + 1).ToString() + ". " + this.aPlayerNames[index] + "\n";
				HighScoreStore1.stringToShow2 = HighScoreStore1.stringToShow2 + this.aPlayerScores[index].ToString() + "\n";
				index++;
			}
		}
	}

	/// <summary>
	/// Builds the same two columns as the end of submitHighScore, appending to whatever the strings
	/// already hold.
	/// </summary>
	public virtual void displayHighScore()
	{
		checked
		{
			int index = 0;
			while (index < this.aPlayerNames.Length)
			{
				HighScoreStore1.stringToShow1 = HighScoreStore1.stringToShow1 + (index + 1).ToString() + ". " + this.aPlayerNames[index] + "\n";
				HighScoreStore1.stringToShow2 = HighScoreStore1.stringToShow2 + this.aPlayerScores[index].ToString() + "\n";
				index++;
			}
		}
	}

	public virtual void OnGUI()
	{
		if (this.isLoading)
		{
			GUI.Window(0, this.rectLoading, new GUI.WindowFunction(this.showLoading), string.Empty, GUI.skin.GetStyle("window"));
			GUI.FocusWindow(0);
		}
		else if (this.isClear)
		{
			// A 0.3 alpha overlay dims the table while the dialog is open. Both dialog answers set
			// it back to 0.
			Color color = this.goDisableAll.guiTexture.color;
			color.a = 0.3f;
			this.goDisableAll.guiTexture.color = color;
			GUI.skin = this.thisMetalGUISkin;
			GUI.Window(0, this.rectGCMsg, new GUI.WindowFunction(this.showAlert), string.Empty, GUI.skin.GetStyle("window"));
			GUI.FocusWindow(0);
		}
		else
		{
			// An identity matrix means the rectangles below are raw pixel positions with no
			// scaling.
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
			GUI.Label(new Rect(140, 147.5f, 300, 220), HighScoreStore1.stringToShow1, this.ToptenFont1);
			GUI.Label(new Rect(400, 147.5f, 300, 220), HighScoreStore1.stringToShow2, this.ToptenFont1);
			if (GUI.Button(new Rect(540, 235, 70, 70), string.Empty, string.Empty))
			{
				if (showLogo.soundOnOff == 1)
				{
					this.audio.Play();
				}
				bool isLoggedIn = Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.Invoke(GlobalDefinitions.callClass, "isUserLoggedIn", new object[0]));
				if (!isLoggedIn)
				{
					// A player who is not logged in is sent to login first. Otherwise the online
					// leaderboard view opens.
					UnityScript.Lang.UnityRuntimeServices.Invoke(GlobalDefinitions.callClass, "initOF", new object[0], typeof(MonoBehaviour));
				}
				else
				{
					UnityScript.Lang.UnityRuntimeServices.Invoke(GlobalDefinitions.callClass, "showOF", new object[0], typeof(MonoBehaviour));
				}
			}
			if (GUI.Button(new Rect(150, 360, 160, 50), string.Empty, string.Empty))
			{
				if (showLogo.soundOnOff == 1)
				{
					this.audio.Play();
				}
				// The confirm dialog opens only when at least the first slot is saved.
				if (PlayerPrefs.HasKey("leaderboard1"))
				{
					this.isClear = true;
				}
			}
			if (GUI.Button(new Rect(320, 360, 160, 50), string.Empty, string.Empty))
			{
				if (showLogo.soundOnOff == 1)
				{
					this.audio.Play();
				}
				Application.LoadLevel("mainScene");
			}
			if (GUI.Button(new Rect(490, 360, 160, 50), string.Empty, string.Empty))
			{
				// Setting the flag first makes OnGUI draw the loading window instead of the table.
				this.isLoading = true;
				if (showLogo.soundOnOff == 1)
				{
					this.audio.Play();
				}
				Application.LoadLevel("showlogo");
			}
			GUI.Label(new Rect(0, -3, 800, 82), string.Empty, this.AdvertiseDisply);
		}
	}

	public virtual void showAlert(int windowId)
	{
		Rect titleRect = new Rect(150, 20, this.rectGCMsg.width - 20, 50);
		Rect yesRect = new Rect(50, 125, 150, 60);
		GUI.Label(titleRect, "\nAre you sure?", this.subtitle);
		GUI.Label(new Rect(90, 50, this.rectGCMsg.width - 20, 50), "\nThis will delete all local scores.", this.subtitle);
		if (GUI.Button(yesRect, "Yes"))
		{
			if (PlayerPrefs.HasKey("leaderboard1"))
			{
				checked
				{
					// Key pairs are deleted slot by slot from 1 up to the first missing slot.
					for (int i = 0; i < 10; i++)
					{
						if (PlayerPrefs.HasKey("leaderboard" + (i + 1).ToString()))
						{
							PlayerPrefs.DeleteKey("leaderboard" + (i + 1).ToString());
							PlayerPrefs.DeleteKey("leaderboardScore" + (i + 1).ToString());
						}
						else
						{
							return;
						}
					}
					HighScoreStore1.stringToShow1 = string.Empty;
					HighScoreStore1.stringToShow2 = string.Empty;
					// The columns are rebuilt as ten numbered blank rows with "0" scores, so the
					// table keeps its shape.
					for (int i = 0; i < 10; i++)
					{
						HighScoreStore1.stringToShow1 = HighScoreStore1.stringToShow1 + (i + 1).ToString() + ".\n";
						HighScoreStore1.stringToShow2 = HighScoreStore1.stringToShow2 + "0 \n";
					}
				}
			}
			this.isClear = false;
			Color color = this.goDisableAll.guiTexture.color;
			color.a = 0f;
			this.goDisableAll.guiTexture.color = color;
		}
		else if (GUI.Button(new Rect(yesRect.x + 160, yesRect.y, yesRect.width, yesRect.height), "No"))
		{
			this.isClear = false;
			Color color = this.goDisableAll.guiTexture.color;
			color.a = 0f;
			this.goDisableAll.guiTexture.color = color;
		}
	}

	public virtual void showLoading(int windowId)
	{
		// This centres a 379x72 label in the 810x520 window, at x 215.5 and y 224.
		GUI.Label(new Rect((this.rectLoading.width - 379) / 2, (this.rectLoading.height - 72) / 2, 379, 72), string.Empty, this.guiLoading);
	}
}
