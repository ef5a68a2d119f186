/*
 * Slides the object along x from -10 to 10 and back, over and over. Update starts move, move hands
 * off to back, and back sets canCycle so Update can start the next trip.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class finalScene : MonoBehaviour {

	private bool canCycle = true;
	private float speed = 1;
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
		if (canCycle) {
		StartCoroutine(move ());
		// The flag is cleared at once so only one trip runs at a time.
		canCycle = false;
		}
		
	}
	
	public virtual IEnumerator move () {
		
		float t = 0.0f;
             while(t < 1.0f){
                // At speed 1 each leg lasts about 1 / 0.045 ≈ 22 seconds.
                t += Time.deltaTime * 0.045f * speed;
                Vector3 newPosition = transform.position;
		        newPosition.x = Mathf.SmoothStep (-10, 10, t);
		        transform.position = newPosition;
		        yield return null;
		    }
		    
		    // The loop only ends once t reaches 1, so this always starts the return leg.
		    if ( t >= 1.0f ) StartCoroutine ( back() );
		
	}
	
	public virtual IEnumerator back () {
		
		float t = 0.0f;
             while(t < 1.0f){
                t += Time.deltaTime * 0.045f * speed;
                Vector3 newPosition = transform.position;
		        newPosition.x = Mathf.SmoothStep (10, -10, t);
		        transform.position = newPosition;
		        yield return null;
		    }
		    
		    if ( t >= 1.0f ) canCycle = true;
		
	}
	
}
