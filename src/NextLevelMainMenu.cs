/*
 * Runs a short transition screen that plays the "moveCamera" animation and loads "mainScene" after
 * 5 seconds. A skip button loads it at once, and an advert strip is drawn along the top.
 */
using UnityEngine;

[System.Serializable]
public class NextLevelMainMenu : MonoBehaviour
{
	public GUIStyle skipBut;

	public GUIStyle AdvertiseDisply;

	public NextLevelMainMenu()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		// Restores normal time in case the previous scene left the game paused or slowed.
		Time.timeScale = 1f;
		base.Invoke("nextLevel", 5);
		base.animation.Play("moveCamera");
	}

	public virtual void nextLevel()
	{
		Application.LoadLevel("mainScene");
	}

	public virtual void OnGUI()
	{
		checked
		{
			// The skip button sits 320 pixels from the right edge and 65 from the bottom. On an
			// 800x480 screen that is x 480, y 415. At 330 wide, it runs 10 pixels past the edge.
			int left = Screen.width - 320;
			int top = Screen.height - 65;
			Rect rect = new Rect(left, top, 330, 59);
			if (GUI.Button(rect, string.Empty, this.skipBut))
			{
				if (showLogo.soundOnOff == 1)
				{
					this.audio.Play();
				}
				Application.LoadLevel("mainScene");
			}
			GUI.Label(new Rect(0, -3, 800, 82), string.Empty, this.AdvertiseDisply);
		}
	}
}
