/*
 * Loads the "showlogo" scene as soon as this component starts.
 */
using UnityEngine;

[System.Serializable]
public class PlayMovie : MonoBehaviour
{
	public PlayMovie()
	{
	}

	public virtual void Start()
	{
		Application.LoadLevel("showlogo");
	}
}
