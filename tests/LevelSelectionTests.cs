/*
 * Tests the level selection scene. Start builds a camera and a pages object holding two level
 * buttons and an intro button made by WorldMap.Button, gives lvl_buttonManager the page holder, an
 * AudioSource and the two clips, and loads level_Selection_ep2. Taps go through WorldMap.Tap and
 * finger moves through Swipe. Tests check the button scale, the clip played, the page position and
 * current page, and which level ends up loaded.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests : Game
{
	GameObject pages;
	/// <summary>
	/// Each clip lasts 0.3 s, which is how long the AudioSource reports playing after Play.
	/// </summary>
	AudioClip click = new AudioClip ("click", 0.3f), slide = new AudioClip ("slide", 0.3f);

	void Start ()
	{
		Engine.buildScene = scene => {
			new GameObject ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (0, 10, 0);
			pages = new GameObject ("pages");
			WorldMap.Button ("__button_01", new Vector3 (-3, 0, 0), 1.5f).transform.parent = pages.transform;
			WorldMap.Button ("_IntroVid_ep2", new Vector3 (0, 0, -3), 1.5f).transform.parent = pages.transform;
			WorldMap.Button ("__button_31", new Vector3 (20, 0, 0), 1.5f).transform.parent = pages.transform;
			GameObject manager = new GameObject ("lvl_buttonManager");
			manager.AddComponent<AudioSource> ();
			lvl_buttonManager buttons = manager.AddComponent<lvl_buttonManager> ();
			buttons.pageHolder = pages.transform;
			buttons.clickOpen = click;
			buttons.slideFx = slide;
		};
		Engine.Load ("level_Selection_ep2");
	}

	AudioSource sound { get { return Find ("lvl_buttonManager").audio; } }

	/// <summary>A finger pressed, moved by perFrame each frame, then lifted: on that frame its touch still reports the last move.</summary>
	void Swipe (float perFrame, float seconds = 0.1f)
	{
		Input.SetMouseButton (0, true);
		// The same delta is reported on every frame of the press, so the whole move is perFrame
		// times the number of frames run.
		Input.touches = new[] { new Touch { deltaPosition = new Vector2 (perFrame, 0) } };
		Engine.Run (seconds);
		Input.SetMouseButton (0, false);
		Engine.Frame (0.02f);
		Input.touches = new Touch[0];
		Engine.Frame (0.02f);
	}

	[Fact]
	public void TapOnALevelButtonGrowsItClicksAndLoadsTheLevel ()
	{
		Start ();
		Engine.Run (1);
		GameObject button = Find ("__button_01");
		WorldMap.Tap (button);
		// A tap is expected to grow the 1.5 button to 1.9 in both x and z, play the click, and
		// load level_01 within half a second.
		Assert.Equal (1.9f, button.transform.localScale.x, 4);
		Assert.Equal (1.9f, button.transform.localScale.z, 4);
		Assert.Same (click, sound.clip);
		Assert.True (sound.isPlaying);
		Engine.Run (0.5f);
		Assert.Equal ("level_01", Application.loadedLevelName);
	}

	[Fact]
	public void IntroButtonLoadsTheIntroAndEarlyTapsAreIgnored ()
	{
		Start ();
		// A tap at 0.3 s is expected to be ignored, so the scene is unchanged a second later; the
		// next tap, at 1.3 s, loads introVid_ep2.
		Engine.Run (0.3f);
		WorldMap.Tap (Find ("_IntroVid_ep2"));
		Engine.Run (1);
		Assert.Equal ("level_Selection_ep2", Application.loadedLevelName);
		WorldMap.Tap (Find ("_IntroVid_ep2"));
		Engine.Run (0.5f);
		Assert.Equal ("introVid_ep2", Application.loadedLevelName);
	}

	[Fact]
	public void SwipeTurnsThePageAndBouncesBackAtEitherEnd ()
	{
		Start ();
		Engine.Run (1);
		Input.mousePosition = Pointer (-3, 0);
		// A one-frame swipe of -5 is expected to play the slide clip. The tap on __button_31,
		// which sits at x 20, then leaves the pages at x -20 on page 2 without loading a level.
		Swipe (-5, 0.02f);
		Assert.Same (slide, sound.clip);
		Engine.Run (0.2f);
		WorldMap.Tap (Find ("__button_31"));
		Engine.Run (1);
		Assert.Equal (-20, pages.transform.position.x);
		Assert.Equal (2, lvl_buttonManager.currentPage);
		Assert.Equal ("level_Selection_ep2", Application.loadedLevelName);

		Engine.Run (1);
		Swipe (-20);
		Engine.Run (1);
		// Swiping further left on the last page, or right on the first, is expected to leave the
		// pages at -20 or 0 after a second.
		Assert.Equal (-20, pages.transform.position.x);
		Swipe (20);
		Engine.Run (1);
		Assert.Equal (0, pages.transform.position.x);
		Assert.Equal (1, lvl_buttonManager.currentPage);
		Swipe (20);
		Engine.Run (1);
		Assert.Equal (0, pages.transform.position.x);

		Swipe (-20);
		Engine.Run (1);
		// With the page holding __button_31 shown, the same tap now loads level_31.
		WorldMap.Tap (Find ("__button_31"));
		Engine.Run (0.5f);
		Assert.Equal ("level_31", Application.loadedLevelName);
	}
}
