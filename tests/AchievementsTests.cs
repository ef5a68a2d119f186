/*
 * Tests the achievements screen. Start builds an achievementManager whose 11 objects each pair
 * with their own normal and locked material, adds a counter TextMesh and a list mover, loads the
 * scene and runs a tenth of a second. Tests seed PlayerPrefs before calling Start, so the flags
 * are already stored when the scene first runs. They then check which exact material each object
 * shows, the count text and the list position.
 */
using UnityEngine;
using Xunit;

public class AchievementsTests : Game
{
	achievementManager screen;
	Material[] normal = new Material[11], locked = new Material[11];

	void Start ()
	{
		Engine.buildScene = scene => {
			screen = new GameObject ("achievements").AddComponent<achievementManager> ();
			screen.achievementObjects = new GameObject[11];
			for (int i = 0; i < 11; i++) {
				screen.achievementObjects[i] = Shown ("achievement " + i);
				normal[i] = new Material ();
				locked[i] = new Material ();
			}
			screen.achievementObject_normal = normal;
			screen.achievementObject_locked = locked;
			GameObject counter = new GameObject ("counter");
			counter.AddComponent<TextMesh> ();
			counter.AddComponent<achivementCounter> ();
			new GameObject ("list").AddComponent<AchievementHolderMover> ();
		};
		Engine.Load ("achievements");
		Engine.Run (0.1f);
	}

	/// <summary>
	/// Checked with Assert.Same, so a pass means the renderer holds exactly the normal or locked
	/// instance made in Start.
	/// </summary>
	Material Shown (int i) { return screen.achievementObjects[i].renderer.material; }

	[Fact]
	public void ScreenShowsTheUnlockedAchievementsAndTheirCount ()
	{
		PlayerPrefs.SetInt ("knockedEnemiesDisplayFlag_lvl_2", 1);
		PlayerPrefs.SetInt ("totalAchievementWonDisplayFlag", 1);
		Start ();
		// With the flags for level 2 knocked enemies and total won set, only entries 2 and 10 are
		// expected unlocked, and the counter is expected to read 2.
		for (int i = 0; i < 11; i++) Assert.Same (i == 2 || i == 10 ? normal[i] : locked[i], Shown (i));
		Assert.Equal ("2", Find ("counter").GetComponent<TextMesh> ().text);
	}

	[Fact]
	public void FirstRunClearsTheStoredStatesAndAnUnlockedOneIsKept ()
	{
		PlayerPrefs.SetInt ("ar&Sce4", 1);
		Start ();
		Assert.Equal (0, PlayerPrefs.GetInt ("ar&Sce4"));
		Assert.Equal (1, PlayerPrefs.GetInt ("typeMode"));
		screen.unlockState (3);

		// Engine.Reset drops the scene but the PlayerPrefs file stays, so the second Start sees
		// the state stored by unlockState and only entry 3 is expected to show normal.
		Engine.Reset ();
		Start ();
		screen.getState ();
		for (int i = 0; i < 11; i++) Assert.Same (i == 3 ? normal[i] : locked[i], Shown (i));
	}

	[Fact]
	public void ListScrollsByDragAndWheelWithinItsBoundsAndRestsOnAWholeValue ()
	{
		Start ();
		Transform list = Find ("list").transform;
		// The list starts at z -2. A drag of 30 pixels a frame over the frames of Drag is expected
		// to settle it at 2, and a drag with no motion to leave it there.
		Assert.Equal (-2, list.position.z);
		Drag (new Vector3 (500, 100, 0), new Vector3 (0, 30, 0), 5);
		Engine.Run (0.5f);
		Assert.Equal (2, list.position.z);
		Drag (new Vector3 (500, 100, 0), Vector3.zero, 3);
		Engine.Run (0.5f);
		Assert.Equal (2, list.position.z);

		Input.SetAxis ("Mouse ScrollWheel", 0.1f);
		Engine.Frame (0.02f);
		Input.SetAxis ("Mouse ScrollWheel", 0);
		Engine.Run (0.5f);
		// One 0.02 s frame of wheel 0.1 is expected to settle the list at 5. Holding 1 pushes it
		// to the upper bound 28, and holding -1 brings it back to the lower bound -2.
		Assert.Equal (5, list.position.z);

		Input.SetAxis ("Mouse ScrollWheel", 1);
		Engine.Run (0.2f);
		Assert.Equal (28, list.position.z);
		Input.SetAxis ("Mouse ScrollWheel", -1);
		Engine.Run (0.5f);
		Assert.Equal (-2, list.position.z);
	}

	[Fact]
	public void BeatenLevelsCountTheMedalKeysOfLevelsOneToSixty ()
	{
		foreach (string level in new[] { "01", "07", "60", "61", "7" }) PlayerPrefs.SetInt ("level_" + level + "_medal", 0);
		// Of the five keys, 61 lies past sixty and the unpadded 7 is expected not to count, which
		// leaves 01, 07 and 60, hence 3.
		Assert.Equal (3, totalBeatedLevelsCounter.countBeatedLevels ());
	}
}
