/*
 * Lets the player drag a bomb with the mouse, fixes its spot on release, and detonates it. While
 * the button is held and canBombMove is true, bombMovemnt moves the bomb to the cursor. On
 * release, checkFree tests for overlap and tints the bomb red or white, and if it is blocked,
 * placeFree nudges it through fallback offsets. FixedUpdate explodes the bomb when the static
 * canExploade is set or B is released, pushing rigidbodies within _radius and then destroying the
 * bomb. The static fields are shared by all bombs and reset by each Awake.
 */
using UnityEngine;

[System.Serializable]
public class bombScript : MonoBehaviour {

	public static bool canExploade;
	public static float noHitCounter;
	public bool canBombMove;
	public static float _radius;
	public static float _power;
	private Vector3 explosionPos;
	private Collider[] colliders;
	private float drawLineInterval;
	private Vector3 _bombPos;
	public bool finalPlacement;
	public GameObject explosionFX;

	
	public virtual void Awake () {

		canExploade=false;
		canBombMove=true;
		_radius=3;
		_power=10;
		drawLineInterval=2;			
		noHitCounter=0;
		finalPlacement=false;
		
	}
	
	public virtual void Update () {

		if(Input.GetMouseButton(0) && canBombMove==true){
			bombMovemnt();
		}

		if(!Input.GetMouseButton(0) && !finalPlacement)
		{

			if(checkFree())
			{
				canBombMove=false;
				finalPlacement=true;

			}
			else{
				placeFree();
				finalPlacement=true;
			}

		}

	}

	/// <summary>
	/// Tries up to three shifted spots and keeps the fourth without a check, mirrored by the side
	/// of x. Starting at x=-2, it tries -1, then -1.8 with z+1.2, then 0.2, and finally settles at
	/// -4.3.
	/// </summary>
	public virtual void placeFree ()
	{
		canBombMove=false;
		Vector3 position=transform.position;

		if(position.x<=0){
			position.x=position.x+1;
			transform.position=position;
			if(!checkFree()){
				position.x=position.x-0.8f;
				position.z=position.z+1.2f;
				transform.position=position;
				if(!checkFree())
				{
					position.x=position.x+2;
					transform.position=position;
					if(!checkFree())
					{
						position.x=position.x-4.5f;
						transform.position=position;
					}
				}

			}


		}else {
			position.x=position.x-1;
			transform.position=position;
			if(!checkFree()){
				position.x=position.x+0.8f;
				position.z=position.z+1.2f;
				transform.position=position;
				if(!checkFree())
				{
					position.x=position.x-2;
					transform.position=position;
					if(!checkFree())
					{
						position.x=position.x+4.5f;
						transform.position=position;
					}
				}
				
			}

		}
	}


	
	public virtual void FixedUpdate () {

		if(!finalPlacement)	checkFree();

		if(canExploade==true || Input.GetKeyUp(KeyCode.B)){

			explosionPos=transform.position;
			colliders = Physics.OverlapSphere(explosionPos, _radius);

			Instantiate(explosionFX, transform.position, transform.rotation);


			// An empty overlap counts as a miss in the shared noHitCounter.
			if(colliders.Length==0){
				noHitCounter+=1;
				print("No Hit");
			}

			foreach (var hit in colliders){
				if(!hit)continue;
				
				// Only colliders with a rigidbody get an impulse, with an upward modifier of 2.
				if(hit.rigidbody)
					hit.rigidbody.AddExplosionForce(_power, explosionPos, _radius, 2.0f, ForceMode.Impulse);
				Debug.DrawLine(explosionPos, hit.transform.position, Color.green,drawLineInterval);

			}
			Destroy(gameObject);
		}



	}

	public virtual void bombMovemnt (){
		
		_bombPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		_bombPos.y = 1.2f;


		// A cursor past z 3.7 pins the bomb at z 5 and leaves x unchanged; otherwise the bomb sits
		// at the cursor at height 1.2, offset 0.25 in z.
		if(Camera.main.ScreenToWorldPoint(Input.mousePosition).z>3.7f)
		{
			Vector3 position=transform.position;
			position.z=5f;
			transform.position=position;
		}else{
			transform.position = _bombPos + new  Vector3(0,0,0.25f);
		}

		}

	public virtual bool checkFree ()
	{
		Color color;
		// Tests a sphere of radius 0.35 at the bomb's position. Red means blocked (returns false)
		// and white means free (returns true).
		if(Physics.CheckSphere(transform.position,0.35f))
		{
			color=renderer.material.color;
			color.r=1;
			color.g=0;
			color.b=0;
			renderer.material.color=color;
			return false;

		} else{ color=renderer.material.color;
			color.r=1;
			color.g=1;
			color.b=1;
			renderer.material.color=color;
			return true;}

	}
	
	public virtual void playSfx(AudioClip _sfx){
		
		audio.clip=_sfx;
		if(!audio.isPlaying) audio.Play();
		
	}
}
