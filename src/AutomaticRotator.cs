/*
 * Spins the object about the world Y axis at rotateSpeed degrees per second, in the direction set
 * by rotateClockwise.
 */
using UnityEngine;

[System.Serializable]
public class AutomaticRotator : MonoBehaviour {
	
	public bool rotateClockwise = true;
	public float rotateSpeed = 90f;
	private float dir;
	
	public virtual void Start () {
		
		// The direction is read once here, so changing rotateClockwise later has no effect.
		if (rotateClockwise) dir = 1;
		else dir = -1;
		
	}

	public virtual void Update () {
	
	transform.Rotate(0, Time.deltaTime*rotateSpeed*dir, 0, Space.World);
		
	}
	
}
