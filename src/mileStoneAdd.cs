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
		int numRotationX = 0;
		Vector3 qTemp5 = transform.eulerAngles;
		qTemp5.x = numRotationX;
		transform.eulerAngles = qTemp5;
		int numRotationY = 180;
		Vector3 qTemp6 = transform.eulerAngles;
		qTemp6.y = numRotationY;
		transform.eulerAngles = qTemp6;
		int numRotationZ = 0;
		Vector3 qTemp7 = transform.eulerAngles;
		qTemp7.z = numRotationZ;
		transform.eulerAngles = qTemp7;
	}
	public virtual void Main() {
	}
}
