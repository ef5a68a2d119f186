using UnityEngine;
using System.Collections;

[System.Serializable]
public class videoIntroController : MonoBehaviour {
	public GameObject[] fadeObjectsArray;
	public GameObject[] secondSetObjectsArray;
	
	public videoIntroController() {}
	public virtual void Awake ()  {
		// Resets time scale in case an earlier scene paused the game, since every tween here
		// scales by deltaTime.
		Time.timeScale = 1;
		//fade Objects
		foreach (GameObject thisBrush  in  fadeObjectsArray) {
			//Initial color of the brush
			Color tempColor = thisBrush.renderer.material.color;
			tempColor.a = 0;
			thisBrush.renderer.material.color = tempColor;
		}
		StartCoroutine(animateFadeObjects());
	}
	public virtual IEnumerator Start ()  {
		//Prevent Device Sleep.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// The first set is shot out after 9.5 seconds, which must outlast the fade-in wave.
		yield return new WaitForSeconds(9.5f);
		StartCoroutine(shootFirstSetOut());
	}
	
	public virtual void Update ()  {
	}
	
	//The first wave: fade in and go to their final places.
	public virtual IEnumerator animateFadeObjects()
	{
		// Brighten calls are staggered by 1.8 seconds, and each adds its own index/3 + 0.5 delay;
		// index 3 waits 5.4 + 1.5 = 6.9 s before fading in.
		for(int i = 0; i < fadeObjectsArray.Length; i++)
		{
			StartCoroutine(brighten(i));
			yield return new WaitForSeconds(1.8f);
		}
	}
	
	public virtual IEnumerator brighten(int _index)
	{
		yield return new WaitForSeconds(_index / 3f + 0.5f);
		float t = 0;
		float alpha = 0;
		while(t <= 1.0f)
		{
			// At 0.6 per second each fade and slide lasts about 1.7 seconds.
			t += Time.deltaTime * 0.6f;
			//set opacity
			alpha += Time.deltaTime * 0.6f;
			Color tempColor = fadeObjectsArray[_index].renderer.material.color;
			tempColor.a = alpha;
			fadeObjectsArray[_index].renderer.material.color = tempColor;
			/***************************/
			
			//Synce Color fading with position tweening. This way we avoid creating another for loop for runing them together.
			if(_index == 0 || _index == 2)
			{
				Vector3 tempPos = fadeObjectsArray[_index].transform.position;
				tempPos.x = Mathf.SmoothStep(-20, -3.5f, t);
				fadeObjectsArray[_index].transform.position = tempPos;
			}
			else
			{
				Vector3 tempPos = fadeObjectsArray[_index].transform.position;
				tempPos.x = Mathf.SmoothStep(20, 3.5f, t);
				fadeObjectsArray[_index].transform.position = tempPos;
			}
			yield return null;
		}
	}
	/// <summary>
	/// Indexes 0 to 3 are used directly, so fadeObjectsArray needs at least four entries.
	/// </summary>
	public virtual IEnumerator shootFirstSetOut()
	{
		//Set first gameObject in position.
		float t = 0;
		while(t <= 1.0f)
		{
			t += Time.deltaTime * 0.9f;
			
			//First brush
			Vector3 tempPos1 = fadeObjectsArray[0].transform.position;
			tempPos1.z = Mathf.SmoothStep(2.13f, 12, t);
			fadeObjectsArray[0].transform.position = tempPos1;
			
			//Second brush
			Vector3 tempPos2 = fadeObjectsArray[1].transform.position;
			tempPos2.x = Mathf.SmoothStep(3.5f, 20, t);
			fadeObjectsArray[1].transform.position = tempPos2;
			
			//Third brush
			Vector3 tempPos3 = fadeObjectsArray[2].transform.position;
			tempPos3.x = Mathf.SmoothStep(-3.5f, -20, t);
			fadeObjectsArray[2].transform.position = tempPos3;
			
			//Fourth brush
			Vector3 tempPos4 = fadeObjectsArray[3].transform.position;
			tempPos4.z = Mathf.SmoothStep(-1.95f, -12, t);
			fadeObjectsArray[3].transform.position = tempPos4;
			yield return null;
		}
		
		//Call the second wave of animation: Bring the new set of images.
		//ATENTION: This call must be inside the coroutine!
		if(t >= 1)
		{
			// Each object starts 0.4 s after the last, plus its own index/5 delay inside
			// bringSecondImageSet.
			for(int i = 0; i < secondSetObjectsArray.Length; i++)
			{
				StartCoroutine(bringSecondImageSet(i));
				yield return new WaitForSeconds(0.4f);
			}
		}
		/***************************/
	}
	
	//The second wave: the new objects fade in and move to their places.
	public virtual IEnumerator bringSecondImageSet(int _index)
	{
		yield return new WaitForSeconds(_index / 5f);
		float t = 0;
		float alpha = 0;
		//Bring images to it's destination.
		while(t <= 1.0f)
		{
			// At 1.4 per second this wave is about twice as fast as the first.
			t += Time.deltaTime * 1.4f;
			//set opacity
			alpha += Time.deltaTime * 1.4f;
			Color tempColor = secondSetObjectsArray[_index].renderer.material.color;
			tempColor.a = alpha;
			secondSetObjectsArray[_index].renderer.material.color = tempColor;
			/***************************/
			
			//Synce Color fading with position tweening. This way we avoid creating another for loop for runing them together.
			if(_index == 0 || _index == 2)
			{
				Vector3 tempPos = secondSetObjectsArray[_index].transform.position;
				tempPos.z = Mathf.SmoothStep(12, 0, t);
				secondSetObjectsArray[_index].transform.position = tempPos;
			}
			else
			{
				Vector3 tempPos = secondSetObjectsArray[_index].transform.position;
				tempPos.z = Mathf.SmoothStep(-12, 0, t);
				secondSetObjectsArray[_index].transform.position = tempPos;
			}
			yield return null;
		}
	}
}
