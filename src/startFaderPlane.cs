/*
 * Shows a fully opaque plane raised to y 20 when the scene starts, then fades its material alpha
 * to zero and destroys the object once it is invisible.
 */
using UnityEngine;

[System.Serializable]
public class startFaderPlane : MonoBehaviour {
	
	public startFaderPlane() {}
	public virtual void Awake ()  {
		Color tempColor = renderer.material.color;
		tempColor.a = 1;
		renderer.material.color = tempColor;
		//Prepare new space potition. Needed for paralax effect:
		Vector3 tempSpacePosition = transform.position;
		tempSpacePosition.y = 20;
		transform.position = tempSpacePosition;
	}
	
	public virtual void Update ()  {
		//Fade out
		if(renderer.material.color.a > 0) {
			Color tempColor = renderer.material.color;
			// At 0.9 alpha per second, full opacity is gone in about 1.1 seconds.
			tempColor.a = renderer.material.color.a - Time.deltaTime * 0.9f;
			renderer.material.color = tempColor;
		}
		/***************************/
		
		if(renderer.material.color.a <= 0) {
			Destroy(gameObject);
		}
	}
}
