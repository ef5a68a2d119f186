/*
 * Scrolls its own object along the z axis from mouse drags and the scroll wheel, then eases it
 * onto a whole-number z once input stops. LateUpdate stores each frame's pointer movement in
 * mouseDelta, and the next Update reads it in slideManager, so each drag step uses the previous
 * frame's movement. Update then keeps z within -2 to 28. canSlide is shared with the
 * slideToSafePos coroutine: slideManager clears it when input goes idle, and the coroutine sets it
 * again once z lands on its target, which lets dragging move the object again.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class AchievementHolderMover : MonoBehaviour
{
	
	/// <summary>
	/// Vertical pointer movement applied this frame; a finished snap resets it to 0.
	/// </summary>
	private float touchDeltaPosition;
	private bool canSlide;
	/// <summary>
	/// Last non-zero drag delta; only its sign is read, to choose which way the snap rounds.
	/// </summary>
	private float deltaSlide;
	public float scrollSpeedModifier = 1.75f;
	/// <summary>
	/// Scroll axis values are small fractions, so this large factor scales them to a step
	/// comparable to a drag.
	/// </summary>
	private float wheelSensivity = 950;
	private bool tmpDisableTap=true;
	Vector3 mouseDelta =Vector3.zero;
	
	Vector3 mouseLastPos =Vector3.zero;

	public virtual void  Awake ()
	{
		
		// Starts at z = -2, the same value as the lower clamp in Update.
		Vector3 _tmpPos = transform.position;
		_tmpPos.z = -2;
		transform.position = _tmpPos;
		
		canSlide = true;
	}
	
	public virtual void Start ()
	{
		// Keeps the device display from dimming while this object is active.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	
	public virtual IEnumerator tmpDisableButton ()
	{
		
		yield return new WaitForSeconds (1f);
		tmpDisableTap = false;
		
	}
	
	
	public virtual void Update ()
	{
		
			
		slideManager ();
		
		if (transform.position.z < -2) {
			
			Vector3 _tmpPos = transform.position;
			_tmpPos.z = -2;
			transform.position = _tmpPos;
		}
		
		if (transform.position.z > 28) {
			
			Vector3 _tmpPos = transform.position;
			_tmpPos.z = 28;
			transform.position = _tmpPos;
			
		}
		
		
	}
	
	
	public virtual void LateUpdate ()
	{
		

		// LateUpdate runs after every Update, so the delta computed here is consumed by
		// slideManager on the next frame.
		calculateMouseDelta ();
		
	
	}
	
	
	public virtual void calculateMouseDelta ()
	{
		
		// On the press frame only the anchor is reset; the delta is cleared while the button is up,
		// so a stale delta from the last drag is not applied as a jump.
		if (Input.GetMouseButtonDown (0))
			mouseLastPos = Input.mousePosition;
		else if (Input.GetMouseButton (0)) {
			
			mouseDelta = Input.mousePosition - mouseLastPos;
			
			Debug.Log ("delta Y : " + mouseDelta.y);
			mouseLastPos = Input.mousePosition;
			
			
		}
		else
			mouseDelta = Vector3.zero;
	
	}
	
	public virtual void slideManager ()
	{
		

		if (Input.GetMouseButton (0) && canSlide) {
			
			
			
			touchDeltaPosition = mouseDelta.y;
			
			
			Vector3 _tmpPos = transform.position;
			// Example: a 20 pixel upward drag at deltaTime 0.02 moves z by 20 * 1.75 * 0.02 = 0.7.
			_tmpPos.z = transform.position.z + touchDeltaPosition * scrollSpeedModifier * Time.deltaTime;
			transform.position = _tmpPos;
			
			
			// Frames where the pointer is held still leave the previous direction in place.
			if (touchDeltaPosition != 0)
				deltaSlide = touchDeltaPosition;
			
			
			
			
	
			
		}
		

		
		if (Input.GetAxis ("Mouse ScrollWheel") < 0) { // back
			
	
			
			
			Vector3 _tmpPos = transform.position;
			// Example: an axis value of -0.1 at deltaTime 0.02 moves z by -0.1 * 950 * 1.75 * 0.02
			// = -3.325.
			_tmpPos.z = transform.position.z + Input.GetAxis ("Mouse ScrollWheel") * wheelSensivity * scrollSpeedModifier * Time.deltaTime;
			transform.position = _tmpPos;
			
			print ("Wheel detected!!!!: "
				+ Input.GetAxis ("Mouse ScrollWheel")
				* wheelSensivity
				* scrollSpeedModifier
				* Time.deltaTime);
			
	
			
	
			
		}
		
		else if (Input.GetAxis ("Mouse ScrollWheel") > 0) { // forward
	
			
			
			Vector3 _tmpPos = transform.position;
			_tmpPos.z = transform.position.z + Input.GetAxis ("Mouse ScrollWheel") * wheelSensivity * scrollSpeedModifier * Time.deltaTime;
			transform.position = _tmpPos;
			
			print ("Wheel detected!!!!: "
				+ Input.GetAxis ("Mouse ScrollWheel")
				* wheelSensivity
				* scrollSpeedModifier
				* Time.deltaTime);
			
		}
		

		
		

		
		// Every frame with no button held and no wheel input clears canSlide and starts another
		// snap from the current z; dir 1 (deltaSlide >= 0) rounds down, dir -1 rounds up.
		if (!Input.GetMouseButton (0)
			
			&& Input.GetAxis ("Mouse ScrollWheel") == 0) {
			
			canSlide = false;
			
			if (deltaSlide >= 0)
				StartCoroutine (slideToSafePos (transform.position.z, 1));
			else
				StartCoroutine (slideToSafePos (transform.position.z, -1));
			
		}
		
		
		
	}
	
	public virtual IEnumerator slideToSafePos (float _myPos, int _dir)
	{
		
		float t = 0;
		
		// t grows by 5 * deltaTime, so the ease takes about 0.2 s; the loop also stops as soon as
		// canSlide becomes true.
		while (t <= 1.0 && !canSlide) {
			
			t += Time.deltaTime * 5.0f;
			
			if (_dir <= 0) {
				
				
				Vector3 _tmpPos = transform.position;
				// Example: from 3.4 with dir -1, z eases toward Ceil(3.4) = 4.
				_tmpPos.z = Mathf.SmoothStep (_myPos, Mathf.Ceil (_myPos), t);
				transform.position = _tmpPos;

				
				// Exact float match on the target; reaching it clears the drag delta and allows
				// sliding again.
				if (transform.position.z == Mathf.Ceil (_myPos)) {
					
					
					touchDeltaPosition = 0;
					
					canSlide = true;
					
				}
				
			} else {
				
				
				Vector3 _tmpPos = transform.position;
				// Example: from 3.4 with dir 1, z eases toward Floor(3.4) = 3.
				_tmpPos.z = Mathf.SmoothStep (_myPos, Mathf.Floor (_myPos), t);
				transform.position = _tmpPos;
				
				if (transform.position.z == Mathf.Floor (_myPos)) {
					
					
					touchDeltaPosition = 0;
					
					
					canSlide = true;
					
					
				}
				
				
			}			
			
			yield return null;
			

			
			
		}
		
		
		
	}
	
}
