/*
 * Makes a sprite "breathe" by squashing its height and stretching its width, then easing both
 * back, in a repeating loop. Start waits one second, records the starting scale and position, and
 * sets animationFlag. Update starts one width and one height coroutine each time the flag is set.
 * Each coroutine sets the flag again after a pause. Update also swaps the texture by the parent
 * rigidbody's speed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class breathAnimation : MonoBehaviour {
	
	private float startingWidth;
	private float startingHeight;
	private float startingPosZ;
	
	private float xScaleRatio;
	private float zScaleRatio;
	
	private bool animationFlag;
	private float animationSpeed;
	
	private float animationSpeedBackward;
	
	public Texture2D[] attitudeTextures;
	//0 idle or normal
	//1 while jumping
	//2 fear 
	//3 sprint
	
	public virtual IEnumerator Start () {
		
		// The flag stays false during the one-second wait, so the breathing does not start before
		// the starting values are recorded.
		animationFlag = false;
		
		yield return new WaitForSeconds(1);
		
		startingWidth = transform.localScale.x;
		startingHeight = transform.localScale.z;
		startingPosZ = transform.localPosition.z ;
		
		xScaleRatio = 1.05f;
		zScaleRatio = 0.9f;
		
		animationSpeed = 1.5f;
		animationSpeedBackward = 0.5f;
		
		animationFlag = true;
		
	}
	
	public virtual void Update () {
		
		if (animationFlag) {
			
			animationFlag = false;
		
			StartCoroutine(animateWidth());
			StartCoroutine(animateHeight());
			
		}
		
		
		// Above 0.22 the jumping texture is shown, and below 0.005 the idle one. Speeds in between
		// keep the current texture. This needs a parent that has a rigidbody.
		if ( transform.parent.gameObject.rigidbody.velocity.magnitude > 0.22f )
		renderer.material.mainTexture = attitudeTextures[1];
		else if ( transform.parent.gameObject.rigidbody.velocity.magnitude < 0.005f )
		renderer.material.mainTexture = attitudeTextures[0];
		
		
	}
	
	public virtual IEnumerator animateHeight () {
		
		float targetScale = startingHeight * zScaleRatio;
		float targetPosition;
		
		// The position shifts by half the lost height so one edge stays put. With a height of 1
		// and a ratio of 0.9, the scale goes to 0.9 and the shift is 0.05.
		if ( !transform.parent )
		targetPosition = startingPosZ - ( (1-zScaleRatio) / 2 ) * startingHeight;
		else
		targetPosition = startingPosZ + ( (1-zScaleRatio) / 2 ) * startingHeight;
		
		float t = 0.0f;
      	while(t <= 1.0f){
        // At speed 1.5 this phase takes about 0.67 seconds.
        t += Time.deltaTime * animationSpeed;
        
        Vector3 newScale = transform.localScale;
	    newScale.z = Mathf.SmoothStep (startingHeight, targetScale, t);
	    transform.localScale = newScale;
	    
        Vector3 newPosition = transform.localPosition;
	    newPosition.z = Mathf.SmoothStep (startingPosZ, targetPosition, t);
	    transform.localPosition = newPosition;
	        yield return null;
	    }
	    
	    float t2 = 0.0f;
	    
	    // SmoothStep clamps t to 1, so the forward loop ends exactly on targetScale and this check
	    // passes.
	    if ( transform.localScale.z >= targetScale ) { 
      	while(t2 <= 1.0f){
        // The return runs at 1.5 × 0.5 = 0.75 per second, about 1.33 seconds.
        t2 += Time.deltaTime * animationSpeed * animationSpeedBackward;
        
        Vector3 newScale = transform.localScale;
	    newScale.z = Mathf.SmoothStep (targetScale, startingHeight, t2);
	    transform.localScale = newScale;
	    
        Vector3 newPosition = transform.localPosition;
	    newPosition.z = Mathf.SmoothStep (targetPosition, startingPosZ, t2);
	    transform.localPosition = newPosition;
	    
	        yield return null;
	    }    
		}
		
	    // The return loop ends exactly on startingHeight. After a 0.3-second pause, the flag lets
	    // Update start the next breath.
	    if ( transform.localScale.z <= startingHeight ) {
	    yield return new WaitForSeconds (0.3f);
		animationFlag = true;
		}
	    
	}
	
	
	public virtual IEnumerator animateWidth () {
		
		// The width grows to 1.05 times its start while the height shrinks. It uses the same
		// timing as animateHeight.
		float targetScale = startingWidth * xScaleRatio;
		
		float t = 0.0f;
      	while(t <= 1.0f){
        t += Time.deltaTime * animationSpeed;
        
        Vector3 newScale = transform.localScale;
	    newScale.x = Mathf.SmoothStep (startingWidth, targetScale, t);
	    transform.localScale = newScale;
	        yield return null;
	    }
	    
	    float t2 = 0.0f;
	    
	     if ( transform.localScale.x >= targetScale ) { 
      	while(t2 <= 1.0f){
        t2 += Time.deltaTime * animationSpeed * animationSpeedBackward;
        
        Vector3 newScale = transform.localScale;
	    newScale.x = Mathf.SmoothStep (targetScale, startingWidth, t2);
	    transform.localScale = newScale;
      
    
	        yield return null;
	    }   
		 }
	    
	    if ( transform.localScale.x <= startingWidth ) {
	    yield return new WaitForSeconds (0.3f);
		 animationFlag = true;
		 }
	    
	    
	}

}
