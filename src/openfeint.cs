/*
 * Draws two buttons that call initOF or showOF, looked up by name, on the "callcs" component of
 * the GameObject named "callcs". Start must resolve that component before a press can reach it.
 */
using UnityEngine;

[System.Serializable]
public class openfeint : MonoBehaviour {
	public object getClass;
	public object callClass;
	public openfeint() {
		{
		}
	}
	public virtual void Start() {
	    getClass = GameObject.Find("callcs");
        callClass = ((GameObject)getClass).GetComponent("callcs");
	}
	public virtual void Update() {
	}
	public virtual void OnGUI() {
		if (GUI.Button(new Rect(10, 10, 300, 80), "Init")) 
        {
			// The method is found by name only when the button is pressed, so renaming initOF or
			// showOF on the callcs component breaks this without a compile error.
			UnityScript.Lang.UnityRuntimeServices.Invoke(callClass, "initOF", new object[0], typeof(MonoBehaviour));
    	}
		if (GUI.Button(new Rect(10, 110, 300, 80), "Open OpenFeint Dashboard")) 
        {
			UnityScript.Lang.UnityRuntimeServices.Invoke(callClass, "showOF", new object[0], typeof(MonoBehaviour));
    	}
	}
	public virtual void Main() {
	}
}
