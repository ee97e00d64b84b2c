using UnityEngine;

[System.Serializable]
public class RoadAniPlay : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
		// Resets timeScale, since other scenes may leave it changed.
		Time.timeScale = 1;
		animation.Play("RoadImageAni");
		
	}
}
