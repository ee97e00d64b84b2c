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
			Transform bgSoundCopy = (Transform)Instantiate(BgSound,new Vector3(transform.position.x,transform.position.y, transform.position.z),Quaternion.identity);
			
			//assign the position of innstantiated objetc with currnet obj axis
			
			//for x position
			float xPosObj = GameObject.Find("Camera").transform.position.x;
			// These moves put the copy made by Instantiate above at the camera.
			Vector3 v =  bgSoundCopy.transform.position; 
			v.x = xPosObj;
			bgSoundCopy.transform.position = v;	
		
			//for y position
			float yPosObj = GameObject.Find("Camera").transform.position.y;
			Vector3 v1 =  bgSoundCopy.transform.position; 
			v1.y = yPosObj;
			bgSoundCopy.transform.position = v1;	
		
			//for z position
			float zPosObj = GameObject.Find("Camera").transform.position.z;
			Vector3 v2 =  bgSoundCopy.transform.position; 
			v2.z = zPosObj;
			bgSoundCopy.transform.position = v2;
			
			
		
		}
		
		
	}
}
