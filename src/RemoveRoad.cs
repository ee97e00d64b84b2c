/*
 * Removes a road piece once its z falls more than 2000 units behind the camera. At start it sets a
 * strong negative mip bias on its texture, so sharper mip levels are picked.
 */
using UnityEngine;

[System.Serializable]
public class RemoveRoad : MonoBehaviour
{
	public RemoveRoad()
	{
	}

	public virtual void Start()
	{
		base.renderer.material.mainTexture.mipMapBias = -20f;
	}

	public virtual void Update()
	{
		// The camera is looked up by name every frame instead of being read from
		// GlobalDefinitions.
		float cameraZ = GameObject.Find("MainCamera").transform.position.z;
		if (!(base.transform.position.z > cameraZ - 2000))
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
