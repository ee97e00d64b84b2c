/*
 * On start, sets this renderer's main texture to anisotropic level 9 and mipmap bias -10.
 */
using UnityEngine;
[System.Serializable]
public class mipmap : MonoBehaviour {
	public mipmap() {
		{
		}
	}
	public virtual void Start() {
		renderer.material.mainTexture.anisoLevel = 9;
		renderer.material.mainTexture.mipMapBias = -10;
	}
	public virtual void Main() {
	}
}
