/*
 * At Start, shifts the object's x by an amount based on the screen aspect ratio. Ratios above
 * about 1.67 push it away from x=0, narrower ones pull it toward x=0, and ratios outside 1.30–1.78
 * leave it unchanged.
 */
using UnityEngine;

[System.Serializable]
public class fixButtonPositionOnAllResolutions : MonoBehaviour {

	float positionFix;
	float initialPosition;
	
	public fixButtonPositionOnAllResolutions(){
	}
	public virtual void Start () {

		initialPosition=transform.position.x;

		float _width=Screen.width;
		float _height=Screen.height;
		float _aspectRatio=_width/_height;


		if(_aspectRatio<=1.67f && _aspectRatio>1.60f){
			positionFix=0;
		}
		else if(_aspectRatio>1.67f && _aspectRatio<=1.78f ){ 
			// At 1.78, (1.78-1.67)*3.4 gives 0.374, applied outward from the centre.
			positionFix=(_aspectRatio-1.67f)*(3.4f);
			if(initialPosition<0) positionFix=positionFix*-1;
			else positionFix=positionFix*1;
		}

		else if(_aspectRatio>=1.50f && _aspectRatio<=1.60f ){ 
			// At 1.5, (1.67-1.5)*4.9 gives 0.833, applied toward the centre.
			positionFix=(1.67f-_aspectRatio)*(4.9f);
			if(initialPosition<0) positionFix=positionFix*1;
			else positionFix=positionFix*-1;
		}

		else if(_aspectRatio>=1.30f && _aspectRatio<1.50f ){ 
			positionFix=(1.67f-_aspectRatio)*(5.2f);
			if(initialPosition<0) positionFix=positionFix*1;
			else positionFix=positionFix*-1;
		}





		Vector3 position=transform.position;
		position.x=initialPosition+positionFix;
		transform.position=position;

	}
}
