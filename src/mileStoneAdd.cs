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
		// Runs every frame after the destroy check, so these rotation components are rewritten
		// each frame.
		int numRotationX = 0;
		Quaternion qTemp5 = transform.rotation;
		qTemp5.x = numRotationX;
		transform.rotation = qTemp5;
		int numRotationY = 180;
		Quaternion qTemp6 = transform.rotation;
		qTemp6.y = numRotationY;
		transform.rotation = qTemp6;
		int numRotationZ = 0;
		Quaternion qTemp7 = transform.rotation;
		qTemp7.z = numRotationZ;
		transform.rotation = qTemp7;
	}
	public virtual void Main() {
	}
}
