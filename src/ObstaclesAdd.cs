/*
 * Declares a component with nothing but an empty constructor.
 */
using UnityEngine;

[System.Serializable]
public class ObstaclesAdd : MonoBehaviour
{
	public ObstaclesAdd()
	{
	}
}
