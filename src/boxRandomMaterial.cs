/*
 * Gives the box a material picked at random from boxMaterials when it wakes.
 */
using UnityEngine;

[System.Serializable] 
public class boxRandomMaterial : MonoBehaviour {
	
	public Material[] boxMaterials;

	public boxRandomMaterial(){}
	
	public virtual void Awake () {
		
		// The integer Random.Range leaves out the maximum, so any index from 0 to Length-1 can be
		// picked.
		renderer.material = boxMaterials [Random.Range (0,boxMaterials.Length) ];
		
	}
	
	public virtual void Update () {
		
	}
	
}
