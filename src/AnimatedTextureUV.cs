using UnityEngine;

/// <summary>
/// Scrolls the ground texture. Car, CarAnim and TimerControlScript set stopGroundAni to 1 to stop
/// it on a crash, a pause or game over, and back to 0 to run it again.
/// </summary>
[System.Serializable]
public class AnimatedTextureUV : MonoBehaviour
{
	public static int stopGroundAni;

	public virtual void Update()
	{
		if (AnimatedTextureUV.stopGroundAni == 0)
		{
			Vector2 offset = base.renderer.material.mainTextureOffset;
			offset.y = (offset.y + Time.deltaTime) % 1f;
			base.renderer.material.mainTextureOffset = offset;
		}
	}
}
