/*
 * Runs an on-screen tutorial hint: a spinning circle plus a finger that slides out and back while
 * a bomb icon blinks. A touch, or the first bomb in the scene, hides that hint, and a second
 * finger then nudges out and back for as long as a bomb remains. Update launches the coroutines
 * every frame. The flags animateFlag and showOnceFlag are cleared at the start of each coroutine,
 * before its first yield, so no loop is started twice, and deactiveOnce lets the hint be hidden
 * only once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ArrowManager : MonoBehaviour {
	
	public GameObject arrow;
	public GameObject circle;
	public GameObject finger;
	public GameObject finger2;
	public GameObject bombIcon;
	Vector3 fingerStartPos;
	Vector3 fingerEndPos;

	
	public bool animateFlag = true;
	bool deactiveOnce = false;

	bool showOnceFlag = false;

	
	public virtual void Start () 
	{
		fingerStartPos = finger.transform.localPosition;
		fingerEndPos = new Vector3(-1.37f, 0, -1.31f);
		finger2.renderer.enabled = false;
	}

	
	public virtual void Update () 
	{
		circle.transform.Rotate(0, Time.deltaTime * 45, 0);
		
		if(animateFlag)			StartCoroutine(animateFinger());

		// A touch only counts after 4 s of level time, and the hint is then hidden 0.2 s later.
		if(Input.touchCount > 0 && Time.timeSinceLevelLoad >= 4.0f && !deactiveOnce )
			StartCoroutine(deactiveAnimation (0.2f));
		
		// With a bomb present and no finger on screen, the hint hides at once and the pointing
		// finger starts.
		if(gameManager.bombInSceneCount >= 1 && Input.touchCount == 0 && !deactiveOnce && !showOnceFlag)
		{
			StartCoroutine(deactiveAnimation (0));
			
			StartCoroutine(showPointingFinger());
		}
		if(!showOnceFlag && deactiveOnce && gameManager.bombInSceneCount >= 1)
		{
			StartCoroutine(showPointingFinger());
		}

	}
	
	public virtual IEnumerator deactiveAnimation(float _delay)
	{
		// This is set before the wait so that Update stops starting this coroutine during the
		// delay.
		deactiveOnce = true;
		yield return new WaitForSeconds(_delay);
		arrow.renderer.enabled = false;
		circle.renderer.enabled = false;
		finger.renderer.enabled = false;
		bombIcon.active = false;
	}

	public virtual IEnumerator showPointingFinger()
	{
		showOnceFlag = true;
		finger2.renderer.enabled = true;
		Vector3 startPos = finger2.transform.localPosition;
		// The end point is offset by +0.5 on x and -0.5 on z from wherever finger2 is when the
		// call starts.
		Vector3 endPos = new Vector3(finger2.transform.localPosition.x + 0.5f, finger2.transform.localPosition.y , finger2.transform.localPosition.z - 0.5f);

		
		
		float t = 0;
		while(t <= 1.0f) 
		{	
			// At rate 2 each leg lasts about 0.5 s, and SmoothStep clamps t above 1 to the end
			// value.
			t += Time.deltaTime * 2.0f;
			Vector3 pos = finger2.transform.localPosition;
			pos.x = Mathf.SmoothStep(startPos.x, endPos.x , t);
			finger2.transform.localPosition = pos;
			pos = finger2.transform.localPosition;
			pos.z = Mathf.SmoothStep(startPos.z, endPos.z , t);
			finger2.transform.localPosition = pos;
			yield return null;
		} 
		
		if(finger2.transform.localPosition.x <= endPos.x)
		{
			
			
			float t2 = 0;
			while(t2 <= 1.0f) 
			{	
				t2 += Time.deltaTime * 2.0f;
				Vector3 pos = finger2.transform.localPosition;
				pos.x = Mathf.SmoothStep(endPos.x, startPos.x , t2);
				finger2.transform.localPosition = pos;
				pos = finger2.transform.localPosition;
				pos.z = Mathf.SmoothStep(endPos.z, startPos.z , t2);
				finger2.transform.localPosition = pos;
				yield return null;
			}
			
		}
		
		// Clearing the flag lets Update start another cycle next frame while a bomb remains.
		if(finger2.transform.localPosition.x >= startPos.x)
			showOnceFlag = false;
		
	}
	
	public virtual IEnumerator animateFinger()
	{
		animateFlag = false;
		float t = 0;
		while(t <= 1.0f) 
		{	
			// At rate 0.3 the outward leg takes about 3.3 s, and at rate 1.5 the return takes
			// about 0.67 s.
			t += Time.deltaTime * 0.3f;
			bombIcon.renderer.enabled = true;
			Vector3 pos = finger.transform.localPosition;
			pos.x = Mathf.SmoothStep(fingerStartPos.x, fingerEndPos.x , t);
			finger.transform.localPosition = pos;
			pos = finger.transform.localPosition;
			pos.z = Mathf.SmoothStep(fingerStartPos.z, fingerEndPos.z , t);
			finger.transform.localPosition = pos;
			yield return null;
		} 
		
		if(finger.transform.localPosition.x <= fingerEndPos.x)
		{
			
			
			float t2 = 0;
			while(t2 <= 1.0f) 
			{	
				t2 += Time.deltaTime * 1.5f;
				bombIcon.renderer.enabled = false;
				Vector3 pos = finger.transform.localPosition;
				pos.x = Mathf.SmoothStep(fingerEndPos.x, fingerStartPos.x , t2);
				finger.transform.localPosition = pos;
				pos = finger.transform.localPosition;
				pos.z = Mathf.SmoothStep(fingerEndPos.z, fingerStartPos.z , t2);
				finger.transform.localPosition = pos;
				yield return null;
			}
			
			// This re-arms Update to start the next loop on the following frame.
			animateFlag = true;
			
		}
	}
	
}
