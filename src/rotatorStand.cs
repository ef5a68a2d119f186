/*
 * Puts the rigidbody to sleep at start so it stays at rest until something wakes it.
 */
using UnityEngine;

[System.Serializable]
public class rotatorStand : MonoBehaviour {
	
	public virtual void Start () {
		
		rigidbody.Sleep();
	}
	
	public virtual void Update () {
		
	}
	
}
