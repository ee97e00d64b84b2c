/*
 * Switches the renderer to the crushed texture the first time its bounds meet the truck's
 * collider, and restores the normal texture and clears the flag whenever the menu animation stops
 * and is replayed.
 */
using UnityEngine;

[System.Serializable]
public class TextureSwapScript : MonoBehaviour {
	
	public Texture2D crushTexture;
	public Texture2D normalTexture;
	public Transform truck;
	private bool blnCollided ;
   
	public virtual void Update () {
	
			if(!GameObject.Find("main_menu_animation").animation.isPlaying)
			{
				renderer.material.mainTexture = normalTexture;
				GameObject.Find("main_menu_animation").animation.Play();
				blnCollided = false;
			}
		
		if(blnCollided == false)
		{
			if(transform.renderer.bounds.Intersects(truck.collider.bounds))
			{
				renderer.material.mainTexture = crushTexture;
				blnCollided = true;
			}
		}
	}
}
