/*
 * Holds spark objects and a static crushCar; Main does nothing.
 */
using UnityEngine;
[System.Serializable]
public class mainMenuCarDisplay : MonoBehaviour
{
public static GameObject crushCar;
public GameObject[] sparks;
public static GameObject[] goSparks;
public virtual  void  Main (  ) 
{
}
}
