/*
 * A component whose only method, Main, is empty.
 */
using UnityEngine;
[System.Serializable]
public class Tin_Obstacle_Add : MonoBehaviour
{
public virtual  void  Main (  ) 
{
}
}
