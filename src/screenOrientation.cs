/*
 * Awake limits autorotation to the two landscape orientations and keeps the screen from darkening.
 */
using UnityEngine;

[System.Serializable]
public class screenOrientation : MonoBehaviour {
	public screenOrientation() {
		{
		}
	}
	public virtual void Awake() {
		iPhoneKeyboard.autorotateToPortrait = false;
		iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
		iPhoneKeyboard.autorotateToLandscapeLeft = true;
		iPhoneKeyboard.autorotateToLandscapeRight = true;
		iPhoneSettings.screenCanDarken = false;
	}
	public virtual void Start() {
	}
	public virtual void Update() {
		// Each frame the screen orientation follows the device only while it reads LandscapeLeft
		// or LandscapeRight; portrait, face-up and unknown readings keep the last landscape
		// orientation.
		if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft) {
			 iPhoneSettings.screenOrientation = iPhoneScreenOrientation.LandscapeLeft;
		}
		else if (Input.deviceOrientation == DeviceOrientation.LandscapeRight) { 
			iPhoneSettings.screenOrientation = iPhoneScreenOrientation.LandscapeRight;
		}
	}
	public virtual void Main() {
	}
}
