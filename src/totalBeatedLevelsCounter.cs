using UnityEngine;

[System.Serializable]
public class totalBeatedLevelsCounter : MonoBehaviour {

	public virtual void Start () {
	
	}
	
	/// <summary>
	/// Counts levels 1 to 60 whose medal key exists at all, whatever its value.
	/// </summary>
	public static int countBeatedLevels () {
		
		int _tmpCount = 0;
		string _tmpName = "";
		
		for (int i = 1; i < 61; i++) {
			
			// Pads to two digits, so level 7 is checked as "level_07_medal".
			if ( i < 10 ) _tmpName = "0" + i;
			else _tmpName = "" + i;
		     
			if ( PlayerPrefs.HasKey ("level_" + _tmpName + "_medal") )    
			_tmpCount ++;
				
		}
		
		return _tmpCount;
		
	}
	
}
