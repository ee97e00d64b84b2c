using UnityEngine;

[System.Serializable]
public class SphereAdd : MonoBehaviour {
	
	
	public static float DistOfCar ;
	public GameObject goCar ;
	
	// Use this for initialization
	public virtual void Start () {
		goCar = GameObject.FindWithTag("Car");
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Once the car reaches the sphere, the sphere destroys itself. ResourcesLoad sees
		// goMileStone become null and starts the next level.
		if(transform.position.z <= goCar.transform.position.z)
		{	
			Destroy(gameObject);
		}else
		DistOfCar = transform.position.z - goCar.transform.position.z ;
	}
}
