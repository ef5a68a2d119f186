using UnityEngine;
using System.Collections;

[System.Serializable]
public class AnimatedTextureUV_delay : MonoBehaviour {
	
	public int framesPerSecond = 10;
	public int uvAnimationTileX;
	public int uvAnimationTileY;
	
	private float animationCycleDelay;
	private bool doAnimCycle = true;
	private int totalTiles;
	private int index;
	private Vector2 size;
	private float uIndex;
	private float vIndex;
	private Vector2 offset;
	private float cycleStartTime;
	
	/// <summary>
	/// Integer Range excludes the upper bound, so the pause is a whole 2 to 5 seconds.
	/// </summary>
	public virtual void Start () {
		
		animationCycleDelay = Random.Range ( 2, 6 );
		
		totalTiles = uvAnimationTileX * uvAnimationTileY;
		
	}
	
	public virtual void Update () {
		
		if (doAnimCycle)
		animate();
		
	}
	
	/// <summary>
	/// The index counts from the start of the cycle, so after a pause each pass begins again at
	/// frame 0.
	/// </summary>
	public virtual void animate () {
		
		//Calculate index  
		 index = (int)((Time.time - cycleStartTime) * framesPerSecond);  
		 //Repeat when exhausting all frames  
		 index = index % (uvAnimationTileX * uvAnimationTileY);
		 
		
		 //Size of every tile  
		 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		 //Split into horizontal and vertical index  
		 uIndex = index % uvAnimationTileX;  
		 vIndex = index / uvAnimationTileX;  
		 //Build offset  
		 //v coordinate is the bottom of the image in opengl so we need to invert.
		 offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y);
		 
		
		 renderer.material.SetTextureOffset ("_MainTex", offset);  
		 renderer.material.SetTextureScale  ("_MainTex", size);
		
		 // On the last frame the texture snaps back to frame 0 and stops until reactiveAnim
		 // re-enables it.
		 if (index >= totalTiles - 1) {
		 //finita l'animazione
		  renderer.material.SetTextureOffset ("_MainTex", new Vector2(0.0f, 1.0f - size.y));
		  doAnimCycle = false;
		  // Since doAnimCycle is false, only one coroutine runs per cycle.
		  StartCoroutine( reactiveAnim() );
		 }
		
	}
	
	public virtual IEnumerator reactiveAnim () {
		
		yield return new WaitForSeconds ( animationCycleDelay );
		cycleStartTime = Time.time;
		doAnimCycle = true;
		
	}
	
}
