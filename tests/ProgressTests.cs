/*
 * Tests saved progress and the ad setup. Start builds a level with GlobalGameStateManager and a
 * stateManager listing two levels. Restart models a later launch: it resets the engine and the
 * static lastSaveTime but keeps the PlayerPrefs file, which Game deletes only when a test begins.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ProgressTests : Game
{
	static void Start ()
	{
		Level (() => {
			new GameObject ("GlobalGameStateManager").AddComponent<GlobalGameStateManager> ();
			stateManager levels = new GameObject ("stateManager").AddComponent<stateManager> ();
			levels.__levels = new[] { new GameObject ("level_01"), new GameObject ("level_02") };
		});
	}

	/// <summary>A later start of the game: a new process, with the same saved progress.</summary>
	static void Restart ()
	{
		Engine.Reset ();
		// lastSaveTime is static, so it survives Engine.Reset and has to be zeroed by hand.
		GlobalGameStateManager.lastSaveTime = 0;
		Start ();
	}

	[Fact]
	public void FirstStartWritesTheDefaultsAndLaterStartsContinueAndAddTheTimePlayed ()
	{
		GlobalGameStateManager.lastSaveTime = 0;
		Start ();
		Assert.Equal (1, PlayerPrefs.GetInt ("playerLevel"));
		Assert.Equal (1, PlayerPrefs.GetInt ("soundEnabled"));
		foreach (string key in new[] { "playerMedal", "isGameCompletedDisplayFlag", "knockedEnemies", "knockedFriendsDisplayFlag_lvl_2", "knockedBoxesDisplayFlag_lvl_3", "totalAchievementWonDisplayFlag" })
			Assert.True (PlayerPrefs.HasKey (key), key);
		Assert.Equal (1, GlobalGameStateManager.currentLevel);
		// Each level is stored as name%value%, so two levels at 1 give level_01%1%level_02%1%.
		Assert.Equal ("level_01%1%level_02%1%", PlayerPrefs.GetString ("levelState"));
		Engine.Run (3.5f);
		// Checked to zero decimals: 3.5 s is expected to round to 3 seconds played, and the next
		// 2.5 s to bring the total to 5 across both starts.
		Assert.Equal (3, PlayerPrefs.GetFloat ("totalGameTimePassed"), 0);

		PlayerPrefs.SetInt ("playerLevel", 5);
		PlayerPrefs.SetString ("levelState", "level_01%3%");
		Restart ();
		// Values written before Restart are expected to be kept rather than reset to defaults.
		Assert.Equal (5, GlobalGameStateManager.currentLevel);
		Assert.Equal (0, PlayerPrefs.GetInt ("playerMedal"));
		Assert.Equal ("level_01%3%", PlayerPrefs.GetString ("levelState"));
		Engine.Run (2.5f);
		Assert.Equal (5, PlayerPrefs.GetFloat ("totalGameTimePassed"), 0);

		PlayerPrefs.SetInt ("playerLevel", 0);
		Restart ();
		// A stored playerLevel of 0 is expected to stay 0 in playerAdvancedLevel, while
		// currentLevel falls back to 1.
		Assert.Equal (0, GlobalGameStateManager.playerAdvancedLevel);
		Assert.Equal (1, GlobalGameStateManager.currentLevel);
	}

	[Fact]
	public void AdsAreSetUpAtTheStartAndTheirObjectSurvivesSceneLoads ()
	{
		AdBuddizBinding.adsCached = false;
		Engine.scenes = new List<string> { "world_map", "level_01", "level_02", "level_03" };
		Level (() => new GameObject ("AdManager").AddComponent<AdManager> ());
		Engine.Frame (0.02f);
		// One frame after load, the ad binding is expected to have its log level, both publisher
		// keys and cached ads set.
		Assert.Equal (AdBuddizBinding.ABLogLevel.Info, AdBuddizBinding.logLevel);
		Assert.Equal ("ANDROID_PUBLISHER_KEY", AdBuddizBinding.androidPublisherKey);
		Assert.Equal ("IOS_PUBLISHER_KEY", AdBuddizBinding.iOSPublisherKey);
		Assert.True (AdBuddizBinding.adsCached);
		GameObject ads = Find ("AdManager"), camera = Find ("Main Camera");
		// Each listed scene is loaded in turn, and the ad object must still exist after every
		// load.
		foreach (string scene in Engine.scenes) {
			Application.LoadLevel (scene);
			Engine.Frame (0.02f);
			Assert.Equal (scene, Application.loadedLevelName);
			Assert.True (ads);
		}
		// The first level's camera is expected to be gone, so the ad object alone is carried
		// across the loads.
		Assert.False (camera);
	}
}
