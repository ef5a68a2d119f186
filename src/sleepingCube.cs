/*
 * Puts the rigidbody to sleep at start, but only when startSleep is set.
 */
using UnityEngine;

[System.Serializable] 
public class sleepingCube : MonoBehaviour {
	
	public bool startSleep = true;
	

	public virtual void Start () {
	if (startSleep)
	rigidbody.Sleep();
	}
	
	public virtual void Update () {
		
	}
	
}
