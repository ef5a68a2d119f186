using UnityEngine;

[System.Serializable]
public class totalBeatedLevelsCounter : MonoBehaviour {

	public virtual void Start () {
	
	}
	
	/// <summary>
	/// Counts levels 1 to 60 that have a medal key, such as "level_07_medal" for 7. Numbers below
	/// 10 get a leading zero.
	/// </summary>
	public static int countBeatedLevels () {
		
		int _beatenCount = 0;
		string _levelNumber = "";
		
		for (int i = 1; i < 61; i++) {
			
			if ( i < 10 ) _levelNumber = "0" + i;
			else _levelNumber = "" + i;
		     
			if ( PlayerPrefs.HasKey ("level_" + _levelNumber + "_medal") )    
			_beatenCount ++;
				
		}
		
		return _beatenCount;
		
	}
	
}
