/*
 * Once the rigidbody moves faster than 0.2, hides childTexture's renderer and slides the object
 * along x every frame in the direction of its x-scale sign.
 */
using UnityEngine;

[System.Serializable]
public class scareManager : MonoBehaviour {

	public GameObject childTexture;

	public float speed;
	bool wakeFlag;

	
	public scareManager(){
		speed=2.0f;

	}
	public virtual void Start () {

		wakeFlag=false;

	}
	
	public virtual void Update () {

		if(rigidbody.velocity.magnitude>0.2f || wakeFlag){
			// The flag latches, so sliding continues after the speed drops.
			wakeFlag=true;
			wakeUp();
		}

	}

	public virtual void wakeUp()
	{
		childTexture.renderer.enabled=false;
		Vector3 position=transform.position;
		position.x+=Time.deltaTime*speed*Mathf.Sign(transform.localScale.x);
		transform.position=position;
	}
}
