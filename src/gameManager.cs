using UnityEngine;

/// <summary>
/// The level's tallies: enemies knocked off the board, good guys lost, and bombs placed in the
/// scene.
/// </summary>
[System.Serializable]
public class gameManager : MonoBehaviour {
	
	public static int destroyedEnemy;
	public static int destroyedGoodguy;
	public static int bombInSceneCount;
	
}
