using UnityEngine;

/// <summary>
/// Running totals for the achievements; the lose screen saves them under the same key names.
/// </summary>
[System.Serializable]
public class GlobalAchievementManager : MonoBehaviour {
	
	public static int knockedEnemies;
	public static int knockedBoxes;
	public static int knockedFriends;
	
}
