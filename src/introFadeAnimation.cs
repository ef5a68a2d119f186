/*
 * Runs the intro. Start resets the time scale, keeps the screen awake, hides the object's material
 * and starts brighten. After a wait, the material fades in. Then the artist's texture animation
 * stops and the artist slides off while the background grows.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class introFadeAnimation : MonoBehaviour {
	
	
	public GameObject artistObject;
	public GameObject background;
	
	public virtual void Start () {
		
		// imposto il timescale sul normale
		Time.timeScale = 1;
		// do' disabilita lo screen off
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		
		Color color = renderer.material.color;
		color.a = 0;
		renderer.material.color = color;
		
		StartCoroutine ( brighten() );
		
	}
	
	public virtual void Update () {
		

		
	}
	
	public virtual IEnumerator brighten () {
		
		// The two-second wait comes before the fade starts.
		yield return new WaitForSeconds (2.0f);
		
		float t = 0.0f;
		float alpha = 0;
		 while(t <= 1.0f){
			// At 0.2 per second, the fade lasts about five seconds.
			t += Time.deltaTime * 0.2f;
			alpha += Time.deltaTime * 0.2f;
			       
			Color color = renderer.material.color;
			color.a = alpha;
			renderer.material.color = color;
		    yield return null;
		}
		
		if ( t >= 1.0f ) {
		
			// Disabling AnimatedTextureUV freezes the artist on its current frame before it moves.
			artistObject.GetComponent<AnimatedTextureUV>().enabled = false;
			
			StartCoroutine ( moveArtistOut() );
		
		}
		
	}
	
	public virtual IEnumerator moveArtistOut () {
		
		float t = 0.0f;
		 while(t <= 1.0f){
			// The loop lasts about five seconds, but the moves below are fixed amounts per frame.
			// At 60 fps that is about 300 steps, moving the artist about 12.9 units.
			t += Time.deltaTime * 0.2f;
			
			Vector3 artistPosition = artistObject.transform.position;
			artistPosition.x = artistObject.transform.position.x - 0.043f;
			artistObject.transform.position = artistPosition;
			
			Vector3 backgroundScale = background.transform.localScale;
			backgroundScale.x = background.transform.localScale.x + 0.002f;
			background.transform.localScale = backgroundScale;
			
			backgroundScale = background.transform.localScale;
			backgroundScale.z = background.transform.localScale.z + 0.0012f;
			background.transform.localScale = backgroundScale;
			
			Vector3 backgroundPosition = background.transform.position;
			backgroundPosition.z = background.transform.position.z - 0.002f;
			background.transform.position = backgroundPosition;
			
		    
		    yield return null;
		}
		
		
	}
	
}
