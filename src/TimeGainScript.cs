/*
 * Drives a spawned time-bonus pickup: it spins its glow and casts a ray backward along its root's
 * forward axis to detect the car. Once the car is detected and passes within 4 units sideways, the
 * pickup adds time to TimerControlScript.seconds. Falling 10 units behind the camera also destroys
 * it.
 */
using UnityEngine;

[System.Serializable]
public class TimeGainScript : MonoBehaviour {
	
	float rotSpeed    = 180;
	private Ray ray ;
	private RaycastHit hit ;
	private bool blnRaySet ;
	private bool blnRcDetected ;
	public Transform TimeBonusSound;
	public Transform goGlowIndicator;
	
	// Update is called once per frame
	public virtual void Update () {
		goGlowIndicator.Rotate(0,0,720 * Time.deltaTime);
		if(transform.position.z <= GlobalDefinitions.goMainCamera.transform.position.z - 10)
		{
			destroyTimeGainVessel();
		}
		else
		{
			if(!blnRaySet)
			{
				// Built only once, from the spawn position, so later spins do not turn the ray.
				ray = new Ray(transform.position, -transform.root.transform.forward);
				blnRaySet = true;
			}
			Debug.DrawRay(ray.origin, -transform.root.transform.forward*(Car.IncreaseMotSpeed1 + 100), Color.white);
			
			// Ray length grows with Car.IncreaseMotSpeed1 plus 100; a hit on any other object
			// neither sets detection nor spins the pickup this frame.
			if(Physics.Raycast(ray, out hit , Car.IncreaseMotSpeed1 + 100))
			{
				if(hit.collider.gameObject.tag == "Car")
				{
					blnRcDetected = true;
				}
			}
		
			else
			{
				transform.Rotate(0,rotSpeed * Time.deltaTime,0);
			}
			
			if(blnRcDetected)
			{
				if(transform.position.z < GlobalDefinitions.goCar.transform.position.z)
				{
					if(Mathf.Abs(transform.position.x - GlobalDefinitions.goCar.transform.position.x) <= 4)
					{
						if(showLogo.soundOnOff == 1)
						{
							Instantiate(TimeBonusSound,new Vector3(transform.position.x,transform.position.y,transform.position.z),Quaternion.identity);
						}
						TimerControlScript.seconds += GlobalDefinitions.intTimeIncrement;
						destroyTimeGainVessel();
					}
				}
				
			}
			
			
		}
	}
	
	public virtual void destroyTimeGainVessel()
	{
		Destroy(transform.root.gameObject);
		GlobalDefinitions.goTimeGain = null;
		// ResourcesLoad.Update compares against this value and spawns no second pickup in the same
		// level.
		ResourcesLoad.intTimeGainedAtLevel = (int)TimerControlScript.Levels;
	}
}
