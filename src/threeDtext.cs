/*
 * Plays the losing banner: when the public static flag is raised by any code or by the A key,
 * Update picks the message, shows the text and trail, and starts a coroutine that slides the text
 * in, drifts it, then throws it off to the right. currentX mirrors the tween in screen units and
 * gates each stage, so a stage runs only if the one before ended exactly on its target. After the
 * last stage the achievement counters go to PlayerPrefs and the current level reloads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class threeDtext : MonoBehaviour {

	public threeDtext() {}
	public GUIStyle myStyle;

	public GameObject backTrail;
	public GameObject loseText;
	private float width;
	private float height;
	
	string[] text;
	
	private float startPos = -1200;
	private float midPos;
	private float endPos = 1600;
	
	[System.NonSerialized]
	public static bool canAnimateLoseScreen;
	private float currentX;
	
	//Text selection index
	private int textIndex;
	/***************************/
	
	public virtual void Start ()  {
		//MANUALY SET THE TWEEN VALUES!
		width = 500;
		height = 50;
		
		textIndex = 0;
		//Texts.
		//if you need the autoalign for a wider text, just axplode the component below
		text = new string[]{LanguageManager.Translate ("LANG_INGAME_BOMB_OUT"), LanguageManager.Translate ("LANG_INGAME_HOSTAGE_KILL")};
		backTrail.active = false;
		loseText.active = false;
		
		// Screen.width / 2 is integer division, so a 1025-pixel screen gives 512 - 250 = 262.
		midPos = Screen.width / 2 - width / 2;
		currentX = startPos;
		
		//Setting the starting position before tween animation
		Vector3 tempPos = loseText.transform.localPosition;
		// Local x is screen units divided by 50, so -1200 becomes -24, the start value of the
		// first tween.
		tempPos.x = startPos / 50;
		loseText.transform.localPosition = tempPos;
	}
	
	public virtual void Update ()  {
		if(Input.GetKeyDown (KeyCode.A))
			canAnimateLoseScreen = true;
		
		if(canAnimateLoseScreen)
		{
			//Verify what hapenned. Destroyed goodguys or were the bad guys got theyr bomb off.
			if(gameManager.destroyedGoodguy > 0)
			{
				// Any destroyed good guy selects the second message; otherwise the first is shown.
				textIndex = 1;
				loseText.GetComponent<TextMesh>().text = text[textIndex];
			}
			else
			{
				textIndex = 0;
				loseText.GetComponent<TextMesh>().text = text[textIndex];
			}
			/***************************/
			
			StartCoroutine(animateText());
			backTrail.active = true;
			loseText.active = true;
			// Clearing the flag makes each raise start exactly one coroutine.
			canAnimateLoseScreen = false;
		}
	}
	public virtual void OnGUI ()  {
	}
	public virtual IEnumerator animateText()
	{
		//First stage (appearence)
		float t = 0;
		while(t < 1.0f)
		{
			// At 0.75 per second this stage takes about 1.33 seconds; SmoothStep clamps t to 1 on
			// the last frame, so currentX lands exactly on midPos.
			t += Time.deltaTime * 0.75f;
			
			currentX = Mathf.SmoothStep(startPos, midPos, t);
			
			Vector3 tempPos = loseText.transform.localPosition;
			tempPos.x = Mathf.SmoothStep(-24, -0.5f, t);
			loseText.transform.localPosition = tempPos;
			
			yield return null;
		}
		/***************************/
		
		//Call the scale effect after text stops late
		if(Mathf.Abs(currentX - midPos) < 1)
		{
		//Second stage (scale effect)
		float t2 = 0;
		while(t2 <= 1.0f)
		{
			t2 += Time.deltaTime * 0.5f;
			
			currentX = Mathf.SmoothStep(midPos, midPos + 50, t2);
			
			Vector3 tempPos = loseText.transform.localPosition;
			tempPos.x = Mathf.SmoothStep(-0.5f, 0.5f, t2);
			loseText.transform.localPosition = tempPos;
			
			yield return null;
		}
		}
		/***************************/
		
		//Last stage (fakeout)
		if(currentX == midPos + 50)
		{
		// Runs only if stage two ended with currentX exactly at midPos + 50, which its clamped
		// final step gives.
		float t3 = 0;
		while(t3 <= 1.0f)
		{
			t3 += Time.deltaTime;
			
			currentX = Mathf.SmoothStep(midPos + 50, endPos, t3);
			
			Vector3 tempPos = loseText.transform.localPosition;
			tempPos.x = Mathf.SmoothStep(0.5f, 40, t3);
			loseText.transform.localPosition = tempPos;
			
			yield return null;
		}
		}
		
		/***************************/
		if(currentX == endPos)
		{
			backTrail.active = false;
			loseText.active = false;
			
			PlayerPrefs.SetInt("knockedBoxes", GlobalAchievementManager.knockedBoxes);
			PlayerPrefs.SetInt("knockedEnemies", GlobalAchievementManager.knockedEnemies);
			PlayerPrefs.SetInt("knockedFriends", GlobalAchievementManager.knockedFriends);
			
			Application.LoadLevel( Application.loadedLevelName );
		}
	}
}
