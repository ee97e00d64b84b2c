using UnityEngine;

[System.Serializable]
public class SceneAniForSound : MonoBehaviour {
	
	public Transform BgSound ;
	
	// Use this for initialization
	public virtual void Start () {
		
		// Spawns the background sound only when sound is on.
		if(showLogo.soundOnOff == 1)
		{
			//instantiate
			Instantiate(BgSound,new Vector3(transform.position.x,transform.position.y, transform.position.z),Quaternion.identity);
			
			//assign the position of innstantiated objetc with currnet obj axis
			
			//for x position
			float xPosObj = GameObject.Find("Camera").transform.position.x;
			// These moves act on the BgSound prefab reference, not on the copy made by Instantiate
			// above, so the copy stays at this object's position.
			Vector3 v =  BgSound.transform.position; 
			v.x = xPosObj;
			BgSound.transform.position = v;	
		
			//for y position
			float yPosObj = GameObject.Find("Camera").transform.position.y;
			Vector3 v1 =  BgSound.transform.position; 
			v1.y = yPosObj;
			BgSound.transform.position = v1;	
		
			//for z position
			float zPosObj = GameObject.Find("Camera").transform.position.z;
			Vector3 v2 =  BgSound.transform.position; 
			v2.z = zPosObj;
			BgSound.transform.position = v2;
			
			
		
		}
		
		
	}
}
