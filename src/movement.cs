using UnityEngine;

[System.Serializable]
public class movement : MonoBehaviour {
	
	public float speed;
	public int dir;
	
	public movement() {
		speed = 1.25f;
		dir = 1;
	}
	
	private float startingScale;
	
	public virtual void Start ()  {
		startingScale = transform.localScale.x;
	}
	
	public virtual void Update ()  {
		//Move it on X by a variable speed.
		Vector3 tempPos = transform.position;
		tempPos.x = transform.position.x + Time.deltaTime * speed * dir * -1;
		transform.position = tempPos;
		
		//Flip by -1 if moving the other way
		if(dir == -1)
		{
			// Mirroring uses the starting X scale, so an authored scale keeps its size when
			// flipped.
			Vector3 tempScale = transform.localScale;
			tempScale.x = -startingScale;
			transform.localScale = tempScale;
		}
		else
		{
			Vector3 tempScale = transform.localScale;
			tempScale.x = startingScale;
			transform.localScale = tempScale;
		}
	}
	public virtual void OnTriggerEnter (  Collider other  ){
		//Change motion dir.
		if(other.gameObject.tag == "dirChanger") dir = -dir;
	}
}
