/*
 * Tests for the in-game hint, win screen and lose screen, driven frame by frame through the
 * simulated engine. The Hint helper builds an ArrowManager whose five parts are visible objects;
 * the tests then read positions, rotations and renderer or active flags to follow each animation.
 * The win and lose tests set static game state between Level and the first frame, press a key to
 * trigger the screen, and check its sound, particles, text, saved tallies and the next level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : Game
{
	/// <summary>
	/// Builds a fresh hint in a new level; call again after Engine.Reset, which discards the old
	/// one.
	/// </summary>
	ArrowManager Hint ()
	{
		ArrowManager hint = null;
		Level (() => {
			hint = new GameObject ("hint").AddComponent<ArrowManager> ();
			hint.arrow = Shown ("arrow");
			hint.circle = Shown ("circle");
			hint.finger = Shown ("finger");
			hint.finger2 = Shown ("finger2");
			hint.bombIcon = Shown ("bombIcon");
		});
		return hint;
	}

	[Fact]
	public void HintSlidesTheFingerOverTheIconInALoopUntilATouchAfterFourSeconds ()
	{
		ArrowManager hint = Hint ();
		bool reachedIcon = false, cameBack = false, wentAgain = false;
		// 250 frames of 0.02 s cover 5 s. The three flags must turn true in order: finger on the
		// icon with the icon shown, back at x 0 with the icon hidden, then moving left again.
		for (int i = 0; i < 250; i++) {
			Engine.Frame (0.02f);
			float x = hint.finger.transform.localPosition.x;
			reachedIcon |= x == -1.37f && hint.bombIcon.renderer.enabled;
			cameBack |= reachedIcon && x == 0 && !hint.bombIcon.renderer.enabled;
			wentAgain |= cameBack && x < 0;
		}
		Assert.True (wentAgain);
		Assert.Equal (225, hint.circle.transform.localRotation.eulerAngles.y, 1);
		// The second finger stays hidden while no bomb is in the scene.
		Assert.False (hint.finger2.renderer.enabled);

		Engine.Reset ();
		hint = Hint ();
		// One touch, held from the start; the arrow must still be shown after 1 s and everything
		// hidden by 4.3 s.
		Input.touches = new Touch[1];
		Engine.Run (1);
		Assert.True (hint.arrow.renderer.enabled);
		Engine.Run (3.3f);
		Assert.False (hint.arrow.renderer.enabled || hint.circle.renderer.enabled || hint.finger.renderer.enabled);
		// The bomb icon is deactivated, not just hidden by its renderer.
		Assert.False (hint.bombIcon.active);
	}

	[Fact]
	public void BombInTheSceneHidesTheHintAndThePointingFingerGoesOutAndBack ()
	{
		ArrowManager hint = Hint ();
		Engine.Run (1);
		// Setting the count after 1 s tests the switch in mid-hint; 0.04 s later the arrow is off
		// and the second finger is on.
		gameManager.bombInSceneCount = 1;
		Engine.Run (0.04f);
		Assert.False (hint.arrow.renderer.enabled);
		Assert.True (hint.finger2.renderer.enabled);
		bool wentOut = false, cameBack = false;
		// 60 frames, 1.2 s, is long enough to see the second finger reach x 0.5 and come back to
		// 0.
		for (int i = 0; i < 60; i++) {
			Engine.Frame (0.02f);
			float x = hint.finger2.transform.localPosition.x;
			wentOut |= x == 0.5f;
			cameBack |= wentOut && x == 0;
		}
		Assert.True (cameBack);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void WinScreenSlidesInAndAMedalWonTurnsShrinksAndBoomsOnce (bool won)
	{
		GameObject plane = null, medal = null;
		AudioClip boom = new AudioClip ("boom", 1);
		Level (() => {
			plane = new GameObject ("winPlane");
			plane.AddComponent<AudioSource> ();
			medal = Shown ("medal");
			winLevelPlane win = plane.AddComponent<winLevelPlane> ();
			win.medal = medal;
			win.boomFx = boom;
			win.particleFx = new GameObject ("particles");
		});
		// Set after Level but before the first frame, so the screen reads the chosen outcome.
		winLevelPlane.wonMedal = won;
		Engine.Frame (0.02f);
		Assert.False (medal.active);
		// W starts the win screen; before that the medal stays inactive.
		Input.SetKey (KeyCode.W, true);
		Engine.Run (0.5f);
		// Halfway through the slide the plane is between its start and its rest at z 0.
		Assert.InRange (plane.transform.position.z, -12, -1);
		Engine.Run (2);
		Assert.Equal (0, plane.transform.position.z);
		Assert.Equal (won, medal.active);
		// Instantiated copies get the "(Clone)" suffix, so this counts spawned particle bursts:
		// one when won, none otherwise.
		Assert.Equal (won ? 1 : 0, Engine.sceneObjects.Count (g => g.name == "particles(Clone)"));
		Assert.Equal (won, plane.audio.clip == boom);
		if (won) {
			Assert.Equal (180, medal.transform.localRotation.eulerAngles.y, 1);
			// The medal ends turned half round and shrunk to 0.15.
			Assert.Equal (0.15f, medal.transform.localScale.x, 4);
		}
	}

	[Theory]
	[InlineData (0, "LANG_INGAME_BOMB_OUT")]
	[InlineData (1, "LANG_INGAME_HOSTAGE_KILL")]
	public void LoseScreenShowsWhyItWasLostSavesTheTalliesAndReloadsTheLevel (int goodGuysLost, string reason)
	{
		GameObject text = null;
		Level (() => {
			new GameObject ("stringTable_TH").AddComponent<stringTable_TH> ();
			threeDtext lose = new GameObject ("loseScreen").AddComponent<threeDtext> ();
			lose.backTrail = new GameObject ("backTrail");
			text = lose.loseText = new GameObject ("loseText");
			text.AddComponent<TextMesh> ();
		});
		// No good guy lost gives the bomb-out reason; one lost gives the hostage reason.
		gameManager.destroyedGoodguy = goodGuysLost;
		GlobalAchievementManager.knockedEnemies = 4;
		GlobalAchievementManager.knockedBoxes = 2;
		Engine.Frame (0.02f);
		Assert.False (text.active);
		// A starts the lose screen.
		Input.SetKey (KeyCode.A, true);
		Engine.Run (2);
		Assert.True (text.active);
		Assert.Equal (stringTable_TH.hashtable_TH[reason], text.GetComponent<TextMesh> ().text);
		// The text ends near the center, within half a unit.
		Assert.InRange (text.transform.localPosition.x, -0.5f, 0.5f);
		GameObject shown = text;
		Engine.Run (3);
		Assert.False (shown);
		// Three seconds later the text is gone, level_01 is loaded and the tallies are saved, with
		// a knockedFriends key written as well.
		Assert.Equal ("level_01", Application.loadedLevelName);
		Assert.Equal (4, PlayerPrefs.GetInt ("knockedEnemies"));
		Assert.Equal (2, PlayerPrefs.GetInt ("knockedBoxes"));
		Assert.True (PlayerPrefs.HasKey ("knockedFriends"));
	}
}
