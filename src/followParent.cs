/*
 * Each frame places this object at targetToFollow's position plus offset; targetToFollow must be
 * assigned.
 */
using UnityEngine;

[System.Serializable]
public class followParent : MonoBehaviour {

	public GameObject targetToFollow;
	public Vector3 offset;


	public followParent(){
		
		offset=new Vector3(0,0,0);


	}
	public virtual void Start () {
	}
	
	public virtual void Update () {

		transform.position=targetToFollow.transform.position+offset;

	}
}
