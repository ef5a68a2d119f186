using UnityEngine;

[System.Serializable]
public class AnimatedTextureUV : MonoBehaviour {
	
	public float framesPerSecond = 10;
	public int uvAnimationTileX;
	public int uvAnimationTileY;
	
	public virtual void Update(){
		
		//Calculate index  
		 int index = (int)(Time.time * framesPerSecond);  
		 //Repeat when exhausting all frames  
		 index = index % (uvAnimationTileX * uvAnimationTileY);
		 
		
		 //Size of every tile  
		 Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		 //Split into horizontal and vertical index  
		 int uIndex = index % uvAnimationTileX;  
		 // Frames run left to right, then row by row downward; index 5 on a 4-wide sheet is column
		 // 1, row 1.
		 int vIndex = index / uvAnimationTileX;
		 //Build offset  
		 //v coordinate is the bottom of the image in opengl so we need to invert.
		 Vector2 offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y);
		 
		
		 renderer.material.SetTextureOffset ("_MainTex", offset);  
		 renderer.material.SetTextureScale  ("_MainTex", size);
		
	}
	
}
