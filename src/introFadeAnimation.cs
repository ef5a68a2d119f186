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
		
		
		Color tmp = renderer.material.color;
		tmp.a = 0;
		// Starts fully transparent so brighten can fade in.
		renderer.material.color = tmp;
		
		StartCoroutine ( brighten() );
		
	}
	
	public virtual void Update () {
		

		
	}
	
	public virtual IEnumerator brighten () {
		
		// Holds the screen hidden for 2 s before fading.
		yield return new WaitForSeconds (2.0f);
		
		float t = 0.0f;
		float alpha = 0;
		 while(t <= 1.0f){
			// Fades over about 5 s at 0.2 per second; alpha tracks t, ending just above 1.
			t += Time.deltaTime * 0.2f;
			alpha += Time.deltaTime * 0.2f;
			       
			Color tmp = renderer.material.color;
			tmp.a = alpha;
			renderer.material.color = tmp;
		    yield return null;
		}
		
		if ( t >= 1.0f ) {
		
			artistObject.GetComponent<AnimatedTextureUV>().enabled = false;
			
			StartCoroutine ( moveArtistOut() );
		
		}
		
	}
	
	/// <summary>
	/// Moves are fixed amounts per frame, so speed depends on frame rate while the length of about
	/// 5 s does not.
	/// </summary>
	public virtual IEnumerator moveArtistOut () {
		
		float t = 0.0f;
		 while(t <= 1.0f){
			t += Time.deltaTime * 0.2f;
			
			Vector3 tmp = artistObject.transform.position;
			tmp.x = artistObject.transform.position.x - 0.043f;
			artistObject.transform.position = tmp;
			
			Vector3 tmp2 = background.transform.localScale;
			tmp2.x = background.transform.localScale.x + 0.002f;
			background.transform.localScale = tmp2;
			
			Vector3 tmp3 = background.transform.localScale;
			tmp3.z = background.transform.localScale.z + 0.0012f;
			background.transform.localScale = tmp3;
			
			Vector3 tmp4 = background.transform.position;
			tmp4.z = background.transform.position.z - 0.002f;
			background.transform.position = tmp4;
			
		    
		    yield return null;
		}
		
		
	}
	
}
