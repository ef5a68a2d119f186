/*
 * Orbits the object around target on the vertical axis at a fixed height of 1. Each frame it
 * nudges the object toward or away from target so the distance stays near bombScript._radius.
 */
using UnityEngine;

[System.Serializable]
public class Spinner : MonoBehaviour {
	
	public GameObject target; // il centro di rotazione
	private float speed = 1000; // la velocità di rotazione
	
	private float distanceToTarget;
	private float distTollerance = 0.5f;
	
	private Vector3 moveDirection = new Vector3();
	
	private bool setDistance;
	
	
	public virtual void Start () {
	}
	
	
	public virtual void Update () {
		
		
		
	transform.LookAt(target.transform);  
    // RotateAround turns the rotation as well as the position, so the facing toward target set by
    // LookAt is kept.
    transform.RotateAround(target.transform.position, Vector3.down, Time.deltaTime * speed * -1);
    
    distanceToTarget = Vector3.Distance(transform.position, target.transform.position);
    
    // With a radius of 3, the object steps toward target at 20 units per second while farther than
    // 3.5. It backs away while nearer than 2.5.
    if (distanceToTarget > bombScript._radius + distTollerance ) {
    transform.Translate(Vector3.forward * Time.deltaTime * 20);
    }    
    
	if (distanceToTarget < bombScript._radius - distTollerance ) {
    transform.Translate(Vector3.forward * Time.deltaTime * -20);
    }    
    
    Vector3 tmpPosition = transform.position;
    tmpPosition.y = 1;
    transform.position = tmpPosition;
	
	}
	
}
