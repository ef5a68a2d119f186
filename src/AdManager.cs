/*
 * Keeps one ad object alive across scene loads and sets up the AdBuddizBinding plugin once in
 * Start. On each later scene load, it picks an ad call from the loaded scene's build index.
 */
using UnityEngine;

[System.Serializable]
public class AdManager : MonoBehaviour {

	public virtual void OnEnable(){
		
		// Keeping the GameObject across scene changes lets OnLevelWasLoaded keep firing for every
		// scene loaded after this one.
		DontDestroyOnLoad(gameObject);
		
	}
			
	public virtual void Awake () {
		
	}

	public virtual void Start () {
			
		AdBuddizBinding.SetLogLevel(AdBuddizBinding.ABLogLevel.Info);
		
		AdBuddizBinding.SetAndroidPublisherKey("ANDROID_PUBLISHER_KEY");
		AdBuddizBinding.SetIOSPublisherKey("IOS_PUBLISHER_KEY");
		AdBuddizBinding.CacheAds();
		
	}
	
	public virtual void OnLevelWasLoaded (int level){
		
		// Only indexes 1, 2 and 3 lead to a call. Index 1 shows an ad after a delay of 5, index 3
		// after a delay of 15, and index 2 shows more games after 5. Every other index ends with
		// no effect, whether it is listed or not.
		if (level == 1) showAd(5);
		else if (level == 2) showChartboostMoreGames(5.0f);
		else if (level == 3) showAd(15);
		
		else if (level == 11) return;
		else if (level == 12) return;
		else if (level == 13) return;
		else if (level == 14) return;
		else if (level == 15) return;
		else if (level == 16) return;
		
		else if (level == 77) return;
		else if (level == 78) return;
		
	}
	
	public static void showAd (float _delay){
		
	}
	
	public static void showChartboostAd (float _delay){
		
	}
	
	public static void showChartboostMoreGames (float _delay){
		
	}
	
	public static void showAdForced (float _delay){
		
	}

	public static void showChartboostMoreGamesForced (float _delay){
		
	}

}
