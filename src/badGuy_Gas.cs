using UnityEngine;

[System.Serializable]
public class badGuy_Gas : MonoBehaviour {
	
	public float gasPower;
	
	public badGuy_Gas() {
		gasPower = 5;
	}
	
	public virtual void Awake ()  {
	}
	public virtual void Update ()  {
		//If the gas tries to get out...
		if(transform.position.z < -6 || transform.position.x > 10 || transform.position.x < -10 || transform.position.z > 6)
		{
			gameManager.destroyedEnemy++;
			Destroy(gameObject);
		}
	}
	public virtual void FixedUpdate ()  {
		//Moves gas in Z.
		rigidbody.AddForce(0, 0, gasPower, ForceMode.Force);
	}
}
