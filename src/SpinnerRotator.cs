/*
 * Turns the object about its own Y axis at 20 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class SpinnerRotator : MonoBehaviour {

	public virtual void Update () {
	
	transform.Rotate(0, 20*Time.deltaTime, 0);
		
	}
	
}
