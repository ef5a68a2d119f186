/*
 * Sets engine-wide settings, seeds or restores saved progress in PlayerPrefs on Awake, and then
 * keeps adding play time to the saved total. Awake treats a missing "playerLevel" key as a first
 * run and writes default values for every counter and flag. Otherwise it reloads the stored play
 * time. It then sets the static level fields, which every instance shares. Update starts
 * keepTimeTrack each frame, and the save flag lets only one run write; that run then waits a
 * second before allowing another write.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GlobalGameStateManager : MonoBehaviour {

	public static int currentLevel;
	public static int playerAdvancedLevel;

	public static float totalGameTimePassed;
	public static float lastSaveTime;
	bool save;
	

	public GlobalGameStateManager(){
		save=true;

	}
	public virtual void Awake () {

		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		Time.timeScale=1f;
		Time.fixedDeltaTime=0.02f;
		Physics.gravity=new Vector3(0,0,-9.81f);


		if (!PlayerPrefs.HasKey("playerLevel"))
		{//First Run
			PlayerPrefs.SetInt("playerLevel",1);
			PlayerPrefs.SetInt("playerMedal",0);
			PlayerPrefs.SetInt("soundEnabled",1);							
			PlayerPrefs.SetFloat("totalGameTimePassed",0);

			PlayerPrefs.SetInt("isGameCompleted",0);
			PlayerPrefs.SetInt("isGameCompletedDisplayFlag",0);

			PlayerPrefs.SetInt("knockedEnemies",0);
			PlayerPrefs.SetInt("knockedEnemiesDisplayFlag_lvl_1",0);
			PlayerPrefs.SetInt("knockedEnemiesDisplayFlag_lvl_2",0);
			PlayerPrefs.SetInt("knockedEnemiesDisplayFlag_lvl_3",0);

			PlayerPrefs.SetInt("knockedFriends",0);
			PlayerPrefs.SetInt("knockedFriendsDisplayFlag_lvl_1",0);
			PlayerPrefs.SetInt("knockedFriendsDisplayFlag_lvl_2",0);
			PlayerPrefs.SetInt("knockedFriendsDisplayFlag_lvl_3",0);

			PlayerPrefs.SetInt("knockedBoxes",0);
			PlayerPrefs.SetInt("knockedBoxesDisplayFlag_lvl_1",0);
			PlayerPrefs.SetInt("knockedBoxesDisplayFlag_lvl_2",0);
			PlayerPrefs.SetInt("knockedBoxesDisplayFlag_lvl_3",0);

			PlayerPrefs.SetInt("totalAchievementWon",0);
			PlayerPrefs.SetInt("totalAchievementWonDisplayFlag",0);

			print("First run initiated successfully");
		} else {
			print("Continue old game...");
			totalGameTimePassed=PlayerPrefs.GetFloat("totalGameTimePassed");
		}

		// playerAdvancedLevel keeps the stored value as it is, while currentLevel turns a stored 0
		// into level 1.
		playerAdvancedLevel=PlayerPrefs.GetInt("playerLevel");
		currentLevel=playerAdvancedLevel;
		if(currentLevel==0) currentLevel=1;
		print("current level: "+currentLevel);


		}
	
	public virtual void Update () {

		StartCoroutine(keepTimeTrack());

		}

	public virtual IEnumerator keepTimeTrack(){

		totalGameTimePassed=Time.time;

		if(save)
		{
			save=false;
			// Adds the time since the last write to the stored total. For example, Time.time 12,
			// lastSaveTime 11 and stored 100 give 101. Because lastSaveTime starts at 0, the first
			// write adds all the seconds since startup.
			PlayerPrefs.SetFloat("totalGameTimePassed", totalGameTimePassed-lastSaveTime+PlayerPrefs.GetFloat("totalGameTimePassed"));

			lastSaveTime=Time.time;
			// save stays false for this second, so the runs started by later frames only refresh
			// totalGameTimePassed and do not write.
			yield return new WaitForSeconds(1);
			save=true;
		}

	}
}
