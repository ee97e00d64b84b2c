using UnityEngine;
[System.Serializable]
public class mileStoneAdd : MonoBehaviour {
	public mileStoneAdd() {
		{
		}
	}
	public virtual void Update() {
		// Destroys this marker once it is more than 10 units behind the camera on z. The camera is
		// looked up by name every frame.
		if (!(transform.position.z > GameObject.Find("MainCamera").transform.position.z - 10)) 
		{
			Object.Destroy(gameObject);
		}
		// Runs every frame after the destroy check, so these rotation angles are rewritten
		// each frame.
		Vector3 anglesX = transform.eulerAngles;
		anglesX.x = 0;
		transform.eulerAngles = anglesX;
		Vector3 anglesY = transform.eulerAngles;
		anglesY.y = 180;
		transform.eulerAngles = anglesY;
		Vector3 anglesZ = transform.eulerAngles;
		anglesZ.z = 0;
		transform.eulerAngles = anglesZ;
	}
	public virtual void Main() {
	}
}
