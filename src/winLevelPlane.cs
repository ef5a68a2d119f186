/*
 * Runs the win screen: raising the public static flag, or pressing W, starts a coroutine that
 * slides this plane in z, then hands the plane's local position, y rotation and scale to a second
 * coroutine that flips in the medal. The medal shows only when the static wonMedal is true; once
 * its turn reaches 90 degrees a sound and a particle burst fire.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class winLevelPlane : MonoBehaviour {
	
	public GUIStyle myStyle;
	private float width;
	private float height;
	
	private string text;
	
	public winLevelPlane() {}
	private float startPos = -13;
	private float midPos;
	
	[System.NonSerialized]
	public static bool canAnimateWinScreen;
	[System.NonSerialized]
	public static bool wonMedal;
	
	public GameObject medal;
	private bool animateOnce;
	
	public AudioClip boomFx;
	public GameObject particleFx;
	
	public virtual void Start ()  {
		// The medal stays hidden until animateMedal shows it for a won medal.
		medal.active = false;
		//Rotate A bit
		Vector3 tempPos = medal.transform.localPosition;
		tempPos.y = 0.5f;
		medal.transform.localPosition = tempPos;
		
		Quaternion tempRotation = medal.transform.localRotation;
		Vector3 tempR = tempRotation.eulerAngles;
		tempR.y = 135;
		tempRotation.eulerAngles = tempR;
		medal.transform.localRotation = tempRotation;
		/***************************/
		
		//Scale somewhat to match text
		medal.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
	}
	
	public virtual void Update ()  {
		if(Input.GetKeyDown (KeyCode.W))
			canAnimateWinScreen = true;
		
		if(canAnimateWinScreen)
		{
			StartCoroutine(animatePlane());
			// Clearing the flag means each raise starts one slide.
			canAnimateWinScreen = false;
		}
	}
	public virtual IEnumerator animatePlane()
	{
		float t = 0;
		while(t < 1.0f)
		{
			t += Time.deltaTime * 1.1f;
			
			Vector3 tempPos = transform.position;
			// midPos keeps its default of zero, so the plane moves in z from -13 to 0 over about
			// 0.9 seconds.
			tempPos.z = Mathf.SmoothStep(startPos, midPos, t);
			transform.position = tempPos;
			yield return null;
		}
		//Call achievment wheel.
		if(Mathf.Abs(transform.position.z - midPos) < 1){
			// The tween start values come from this plane, not the medal: with a plane y rotation
			// of 0, for example, the medal turns from 0 to 180 degrees.
			StartCoroutine(animateMedal(transform.localPosition, transform.localRotation.eulerAngles.y, transform.localScale));
		}
		/***************************/
	}
	
	public virtual IEnumerator animateMedal(Vector3 _pos, float _rot, Vector3 _scale)
	{
		//We have to check if the level was completed fast enough to recieve the medal
		if(wonMedal == true){
			print ("animate gold");
			medal.active = true;
			
			float t = 0;
			while(t < 1.0f)
			{
				t += Time.deltaTime * 1.5f;
				
				//Scale negative
				Vector3 tempScale1 = medal.transform.localScale;
				tempScale1.x = Mathf.SmoothStep(_scale.x, 0.15f, t);
				medal.transform.localScale = tempScale1;
				
				Vector3 tempScale = medal.transform.localScale;
				tempScale.z = Mathf.SmoothStep(_scale.z, 0.2f, t);
				medal.transform.localScale = tempScale;
				
				//Rotate 180*
				Quaternion tmpRot = medal.transform.localRotation;
				Vector3 tmpVec = tmpRot.eulerAngles;
				tmpVec.y = Mathf.SmoothStep(_rot, 180, t);
				tmpRot.eulerAngles = tmpVec;
				medal.transform.localRotation = tmpRot;
				
				//Play sfx and spawn particles when medal is back in position.
				if(medal.transform.localRotation.eulerAngles.y >= 90 && animateOnce != true){
					playSfx(boomFx);
					Instantiate(particleFx, transform.position, transform.rotation);
					animateOnce = true;
				}
				
				yield return null;
			}
		} else {
			//Sorry.
			print ("Loser");
		}
	}
	public virtual  void  playSfx ( AudioClip  _sfx  ){	
		//Plays a sfx on the attached audio source.
		audio.clip = _sfx;
		if(!audio.isPlaying)
			audio.Play();
		/***************************/
	}
}
