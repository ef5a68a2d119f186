/*
 * Swaps the material texture by rigidbody speed: index 1 above 0.22, index 0 below 0.005, and no
 * change in between.
 */
using UnityEngine ;

[System.Serializable]
public class scareTextureManager : MonoBehaviour {

	public Texture2D [] attitudeTextures;
	
	public scareTextureManager(){
	}
	public virtual void Start () {
	}
	
	public virtual void Update () {

		if(rigidbody.velocity.magnitude>0.22f){
			renderer.material.mainTexture=attitudeTextures[1];
		}
		else if(rigidbody.velocity.magnitude<0.005f){
		renderer.material.mainTexture=attitudeTextures[0];

		}

	}
}
