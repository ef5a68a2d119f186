/*
 * Shows each achievement object with an unlocked or locked material. Awake loads eleven flags from
 * PlayerPrefs, and Start paints the objects from them. The first launch is marked by typeMode
 * being 0. On that launch, Start first writes 0 under achievementKey plus each object index.
 * getState and unlockState use that second set of keys, not the eleven flags.
 */
using UnityEngine;

[System.Serializable]
public class achievementManager : MonoBehaviour {

	public GameObject[] achievementObjects;
	public Material[] achievementObject_normal;
	public Material[] achievementObject_locked;
	
	private string achievementKey = "ar&Sce";
	private int _storedState;
	
	private int[] achievementArray;
	
	public virtual void Awake () {
		
		// The slots follow a fixed order: slot 0 is game completion, and slots 1 to 9 are levels 1
		// to 3 for enemies, friends and boxes. Slot 10 is the total flag. A missing key reads as
		// 0, which counts as locked.
		achievementArray = new int[11];
		
		achievementArray[0] = PlayerPrefs.GetInt("isGameCompletedDisplayFlag");
		
		achievementArray[1] = PlayerPrefs.GetInt("knockedEnemiesDisplayFlag_lvl_1");
		achievementArray[2] = PlayerPrefs.GetInt("knockedEnemiesDisplayFlag_lvl_2");
		achievementArray[3] = PlayerPrefs.GetInt("knockedEnemiesDisplayFlag_lvl_3");
		achievementArray[4] = PlayerPrefs.GetInt("knockedFriendsDisplayFlag_lvl_1");
		achievementArray[5] = PlayerPrefs.GetInt("knockedFriendsDisplayFlag_lvl_2");
		achievementArray[6] = PlayerPrefs.GetInt("knockedFriendsDisplayFlag_lvl_3");
		achievementArray[7] = PlayerPrefs.GetInt("knockedBoxesDisplayFlag_lvl_1");
		achievementArray[8] = PlayerPrefs.GetInt("knockedBoxesDisplayFlag_lvl_2");
		achievementArray[9] = PlayerPrefs.GetInt("knockedBoxesDisplayFlag_lvl_3");
		
		achievementArray[10] = PlayerPrefs.GetInt("totalAchievementWonDisplayFlag");
	}
	
	public virtual void Start () {
		
		if (PlayerPrefs.GetInt ("typeMode") == 0) {
			// è il primo avvio del gioco 
			setPrefsArray(achievementObjects.Length, achievementKey, 0);
		}
		
		checkState();
		
	}
	
	public virtual void checkState () {
		
		// The loop runs over all 11 flags, so achievementObjects and both material arrays need at
		// least 11 entries.
		for (int i = 0; i < achievementArray.Length; i++){
			
			if (achievementArray[i] != 0)
				achievementObjects[i].renderer.material = achievementObject_normal[i];
			else
				achievementObjects[i].renderer.material = achievementObject_locked[i];
			
		}
		
	}
	
	public virtual void getState () {
		
		for (int i = 0; i < achievementObjects.Length; i++) {
			_storedState = PlayerPrefs.GetInt (achievementKey + i);
			
			if (_storedState == 1) achievementObjects[i].renderer.material = achievementObject_normal[i];
			else achievementObjects[i].renderer.material = achievementObject_locked[i];
		}
		
	}
	
	public virtual void unlockState (int _stateNum) {
		
		Debug.Log ("Achievement " + _stateNum + " has been unlocked !");
		PlayerPrefs.SetInt (achievementKey + _stateNum, 1);
		
	}
	
	public virtual void setPrefsArray(int arrayLength, string _name, int _value) {
		
		// typeMode is set to 1 whatever the arguments are, so the first-launch branch in Start
		// runs only once.
		PlayerPrefs.SetInt ("typeMode", 1);
		
		for (int i = 0; i < arrayLength; i++) {
		    PlayerPrefs.SetInt (_name + i, _value);
		}
		
	}
	
}
