/*
 * Asks for the player's name with the iPhone on-screen keyboard, allowing landscape orientations
 * only. When the keyboard reports done, it stores the text in HighScoreStore1.playerName, using
 * "Unknown" for empty input and cutting long names, then loads scene index 4.
 */
using UnityEngine;

[System.Serializable]
public class HighScoreStore : MonoBehaviour
{
	public string stringToShow1;

	public string stringToShow2;

	public string playerName;

	public iPhoneKeyboard keyboard;

	public GUIStyle ToptenLabel;

	public GUIStyle ToptenFont;

	public GUIStyle AdvertiseDisply;

	public HighScoreStore()
	{
	}

	public virtual void Start()
	{
		iPhoneKeyboard.autorotateToPortrait = false;
		iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
		iPhoneKeyboard.autorotateToLandscapeRight = true;
		iPhoneKeyboard.autorotateToLandscapeLeft = true;
	}

	public virtual void Update()
	{
		if (this.keyboard == null)
		{
			this.keyboard = iPhoneKeyboard.Open(string.Empty, iPhoneKeyboardType.Default);
		}
		else if (this.keyboard.done)
		{
			HighScoreStore1.playerName = this.keyboard.text;
			if (HighScoreStore1.playerName == string.Empty)
			{
				HighScoreStore1.playerName = "Unknown";
			}
			if (HighScoreStore1.playerName.Length > 10)
			{
				// For example "ABCDEFGHIJKL" becomes "ABCDEFGHIJ...", 13 characters in all.
				HighScoreStore1.playerName = HighScoreStore1.playerName.Substring(0, 10) + "...";
			}
			Application.LoadLevel(4);
		}
		else if (!this.keyboard.active)
		{
			this.keyboard = iPhoneKeyboard.Open(string.Empty, iPhoneKeyboardType.Default);
		}
	}

	public virtual void OnGUI()
	{
	}
}
