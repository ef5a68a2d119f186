using UnityEngine;

[System.Serializable]
public class startFaderPlane : MonoBehaviour {
	
	public startFaderPlane() {}
	public virtual void Awake ()  {
		// Starts fully opaque so the scene is hidden on the first frame, before Update begins
		// fading.
		float alpha = 1;
		Color tempColor = renderer.material.color;
		tempColor.a = alpha;
		renderer.material.color = tempColor;
		//Prepare new space potition. Needed for paralax effect:
		float newSpacePosition = 20;
		Vector3 tempSpacePosition = transform.position;
		tempSpacePosition.y = newSpacePosition;
		transform.position = tempSpacePosition;
	}
	
	public virtual void Update ()  {
		//Fade out
		if(renderer.material.color.a > 0) {
			// Alpha drops 0.9 per second, so the plane goes from fully opaque to clear in about
			// 1.1 seconds.
			float tempAlpha = renderer.material.color.a - Time.deltaTime * 0.9f;
			Color tempColor = renderer.material.color;
			tempColor.a = tempAlpha;
			renderer.material.color = tempColor;
		}
		/***************************/
		
		if(renderer.material.color.a <= 0) {
			// Destroyed once alpha reaches zero, so the fade runs only once per scene load.
			Destroy(gameObject);
		}
	}
}
