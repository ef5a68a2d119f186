/*
 * Counts how many of the eleven achievement display flags in PlayerPrefs are nonzero, giving 0 to
 * 11. It writes that count into the TextMesh on this object.
 */
using UnityEngine;

[System.Serializable]
public class achivementCounter : MonoBehaviour {
	
	private int achievements;
	
	public virtual void Awake () {
		
		// These are the same keys achievementManager reads. A missing key reads as 0 and is not
		// counted.
		if ( PlayerPrefs.GetInt("isGameCompletedDisplayFlag") != 0 )
		achievements++;
		
		if ( PlayerPrefs.GetInt("knockedEnemiesDisplayFlag_lvl_1") != 0 )
		achievements++;
		if (PlayerPrefs.GetInt("knockedEnemiesDisplayFlag_lvl_2") != 0 )
		achievements++;
		if ( PlayerPrefs.GetInt("knockedEnemiesDisplayFlag_lvl_3") != 0 )
		achievements++;
		
		if ( PlayerPrefs.GetInt("knockedFriendsDisplayFlag_lvl_1") != 0 )
		achievements++;
		if ( PlayerPrefs.GetInt("knockedFriendsDisplayFlag_lvl_2") != 0 )
		achievements++;
		if ( PlayerPrefs.GetInt("knockedFriendsDisplayFlag_lvl_3") != 0 )
		achievements++;
		
		if ( PlayerPrefs.GetInt("knockedBoxesDisplayFlag_lvl_1") != 0 )
		achievements++;
		if ( PlayerPrefs.GetInt("knockedBoxesDisplayFlag_lvl_2") != 0 )
		achievements++;
		if ( PlayerPrefs.GetInt("knockedBoxesDisplayFlag_lvl_3") != 0 )
		achievements++;
		
		if ( PlayerPrefs.GetInt("totalAchievementWonDisplayFlag") != 0 )
		achievements++;
		
	}
	
	/// <summary>
	/// Awake has already run, so the count is complete before it is shown.
	/// </summary>
	public virtual void Start () {
		
		gameObject.GetComponent<TextMesh>().text = achievements.ToString();
		
	}
}
