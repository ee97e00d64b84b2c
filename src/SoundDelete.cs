/*
 * Waits 1.1 seconds after starting, then destroys its own GameObject.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SoundDelete : MonoBehaviour {
	
	// Use this for initialization
	public virtual IEnumerator  Start () {
		yield return new WaitForSeconds(1.1f);
		Destroy(gameObject);
	}
}
