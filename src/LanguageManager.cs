using UnityEngine;

[System.Serializable]
public class LanguageManager : MonoBehaviour {
	
	/// <summary>
	/// The text stored under key in stringTable_TH's table, or null when there is none.
	/// </summary>
	public static string Translate (string key) {
		
		return stringTable_TH.hashtable_TH [key] as string;
		
	}
	
}
