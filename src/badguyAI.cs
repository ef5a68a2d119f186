using UnityEngine;

[System.Serializable]
public class badguyAI : MonoBehaviour {
	public bool startSleep;
	
	public GameObject pechSfxObj;
	public GameObject ouchSfxObj;
	public GameObject deathSfxObj;
	
	//Splash fx when dropped in water
	public GameObject waterSplash;
	/***************************/
	
	public badguyAI() {
	}
	public virtual void Awake ()  {
		// Sleeping bodies stay still until hit, so placed enemies don't settle or slide at the
		// start.
		if(startSleep)
			rigidbody.Sleep();
	}
	//after awake but before update() events
	public virtual void Start ()  {
		//Making sleep velocity/AngularVelocity the same
		rigidbody.sleepVelocity = 0.14f;
		rigidbody.sleepAngularVelocity = 0.14f;
		/***************************/
	}
	public virtual void Update ()  {
		//If the bad guy tries to get away
		if(transform.position.z < -6 || transform.position.x > 10 || transform.position.x < -10)
		{
			gameManager.destroyedEnemy++;
			GlobalAchievementManager.knockedEnemies++;
			//Spawn sfx
			Instantiate(ouchSfxObj, transform.position, transform.rotation);
			//Power to the player
			Destroy(gameObject);
		}
	}
	public virtual void LateUpdate ()  {
	}
	
	//For when tolls over water
	public virtual void OnTriggerEnter (  Collider other  ){
		// The water trigger counts as a defeat as well, with the same tallies as leaving the
		// board.
		if(other.gameObject.tag == "waterLevel"){
			print ("dropped in water");
			//Power to the player
			gameManager.destroyedEnemy++;
			GlobalAchievementManager.knockedEnemies++;
			//Spawn fx
			Instantiate(waterSplash, transform.position, transform.rotation);
			//Power to the player
			Destroy(gameObject);
		}
	}
	/***************************/
}
