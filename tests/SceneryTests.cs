/*
 * Tests for the looping scenery scripts, each driven on a simulated clock: sprite sheets stepping
 * through tiles, rotators spinning, buttons shifted to the screen's width, and an object that
 * removes itself. Each test builds its objects inside Level, then advances time with Engine.Frame
 * or Engine.Run and reads back material, transform or existence.
 */
using UnityEngine;
using Xunit;

public class SceneryTests : Game
{
	/// <summary>
	/// Reads the live material, so the UV offset and scale the animation writes show up here.
	/// </summary>
	static Material Sheet (GameObject shown) { return shown.renderer.material; }

	[Fact]
	public void SpriteSheetWalksItsTilesLeftToRightAndRowByRow ()
	{
		// Assigned inside the Level callback, so it stays null until Level runs that callback.
		GameObject sprite = null;
		Level (() => {
			sprite = Shown ("sprite");
			AnimatedTextureUV animation = sprite.AddComponent<AnimatedTextureUV> ();
			animation.uvAnimationTileX = 4;
			animation.uvAnimationTileY = 2;
		});
		Engine.Frame (0.02f);
		// With 4 by 2 tiles one tile is 1/4 wide and 1/2 high, hence the scale; (0, 0.5) is the
		// first column of the upper row.
		Assert.Equal (new Vector2 (0, 0.5f), Sheet (sprite).GetTextureOffset ("_MainTex"));
		Assert.Equal (new Vector2 (0.25f, 0.5f), Sheet (sprite).GetTextureScale ("_MainTex"));
		Engine.Run (0.5f);
		// After 0.5 s the sheet is on the second column of the lower row (x 0.25, y 0).
		Assert.Equal (new Vector2 (0.25f, 0), Sheet (sprite).GetTextureOffset ("_MainTex"));
		Engine.Run (0.3f);
		// By 0.8 s in all the sheet has come back to the first tile, so the walk wraps around.
		Assert.Equal (new Vector2 (0, 0.5f), Sheet (sprite).GetTextureOffset ("_MainTex"));
	}

	[Fact]
	public void DelayedSpritePlaysOncePausesTwoToFiveSecondsOnTheFirstFrameThenPlaysAgain ()
	{
		GameObject sprite = null;
		Level (() => {
			sprite = Shown ("sprite");
			AnimatedTextureUV_delay animation = sprite.AddComponent<AnimatedTextureUV_delay> ();
			animation.uvAnimationTileX = animation.uvAnimationTileY = 2;
		});
		// Offset of the first tile on a 2 by 2 sheet, where the animation rests during its pause.
		Vector2 first = new Vector2 (0, 0.5f);
		Engine.Run (0.2f);
		Assert.Equal (new Vector2 (0.5f, 0.5f), Sheet (sprite).GetTextureOffset ("_MainTex"));
		Engine.Run (0.12f);
		float pausedAt = Time.time;
		while (Sheet (sprite).GetTextureOffset ("_MainTex").Equals (first) && Time.time < 10) Engine.Frame (0.02f);
		// The upper bound of 5.2 leaves room for the frame step and the 0.12 s run before the
		// pause is timed.
		Assert.InRange (Time.time - pausedAt, 2, 5.2f);
		Assert.Equal (new Vector2 (0.5f, 0.5f), Sheet (sprite).GetTextureOffset ("_MainTex"));
	}

	[Fact]
	public void RotatorsTurnAroundUpAtTheirSpeed ()
	{
		GameObject clockwise = null, counter = null, spinner = null;
		Level (() => {
			clockwise = new GameObject ("clockwise");
			clockwise.AddComponent<AutomaticRotator> ();
			counter = new GameObject ("counter");
			counter.AddComponent<AutomaticRotator> ().rotateClockwise = false;
			spinner = new GameObject ("spinner");
			spinner.AddComponent<SpinnerRotator> ();
		});
		Engine.Run (0.5f);
		// The expected angles after 0.5 s mean 90 degrees a second clockwise, the same speed the
		// other way (315 is -45), and 20 degrees a second for the spinner.
		Assert.Equal (45, clockwise.transform.rotation.eulerAngles.y, 2);
		Assert.Equal (315, counter.transform.rotation.eulerAngles.y, 2);
		Assert.Equal (10, spinner.transform.rotation.eulerAngles.y, 2);
	}

	[Fact]
	public void ButtonsAreShiftedByTheScreensAspectRatio ()
	{
		// Each tuple is width, height and the expected x for a button placed at x = 2; 1000 by 620
		// and 1000 by 1000 both leave it at 2.
		foreach (var screen in new[] { (1280, 720, 2.366f), (1000, 620, 2), (1024, 640, 1.657f), (1024, 768, 0.249f), (1000, 1000, 2) }) {
			// Resets the engine so each screen size starts from a fresh scene.
			Engine.Reset ();
			Screen.width = screen.Item1;
			Screen.height = screen.Item2;
			GameObject right = null, left = null;
			Level (() => {
				right = new GameObject ("right");
				right.transform.position = new Vector3 (2, 0, 0);
				right.AddComponent<fixButtonPositionOnAllResolutions> ();
				left = new GameObject ("left");
				left.transform.position = new Vector3 (-2, 0, 0);
				left.AddComponent<fixButtonPositionOnAllResolutions> ();
			});
			Engine.Frame (0.02f);
			Assert.Equal (screen.Item3, right.transform.position.x, 3);
			// The left button must mirror the right one exactly.
			Assert.Equal (-screen.Item3, left.transform.position.x, 3);
		}
	}

	[Fact]
	public void TimedObjectIsRemovedAfterItsTime ()
	{
		GameObject effect = null;
		Level (() => {
			effect = new GameObject ("effect");
			effect.AddComponent<SM_destroyThisTimed> ().destroyTime = 0.5f;
		});
		Engine.Run (0.48f);
		// A destroyed object converts to false, so these checks pin removal between 0.48 s and
		// 0.52 s.
		Assert.True (effect);
		Engine.Run (0.04f);
		Assert.False (effect);
	}
}
