/*
 * Tests the intro and ending scenes on levels built by Game.Level: the studio intro with its
 * fader, artist sprite and background; the video intro's two sets of objects; the start fader; and
 * the final glider. Alpha reads the alpha of a renderer's material. Each test runs fixed stretches
 * of Engine time and checks alpha, positions and scales at those points.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class IntroTests : Game
{
	static float Alpha (GameObject shown) { return shown.renderer.material.color.a; }

	[Fact]
	public void StudioIntroFadesInThenStopsTheArtistAndMovesItOutAsTheBackgroundGrows ()
	{
		GameObject fader = null, artist = null, background = null;
		Level (() => {
			fader = Shown ("fader");
			artist = Shown ("artist");
			AnimatedTextureUV sprite = artist.AddComponent<AnimatedTextureUV> ();
			sprite.uvAnimationTileX = sprite.uvAnimationTileY = 1;
			background = Shown ("background");
			introFadeAnimation intro = fader.AddComponent<introFadeAnimation> ();
			intro.artistObject = artist;
			intro.background = background;
		});
		// The intro is expected to put a time scale of 0.5 back to 1 and keep the screen from
		// sleeping.
		Time.timeScale = 0.5f;
		Engine.Run (1.9f);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// Timeline: alpha is 0 at 1.9 s; it is 0.8 to 1 at 6.4 s with the artist animating; it is
		// full at 7.4 s with the animation stopped; and by 12.4 s the artist is past x -10 and the
		// background is scaled above 1.4 by 1.2.
		Assert.Equal (0, Alpha (fader));
		Engine.Run (4.5f);
		Assert.InRange (Alpha (fader), 0.8f, 1);
		Assert.True (artist.GetComponent<AnimatedTextureUV> ().enabled);
		Engine.Run (1);
		Assert.True (Alpha (fader) >= 1);
		Assert.False (artist.GetComponent<AnimatedTextureUV> ().enabled);
		Engine.Run (5);
		Assert.True (artist.transform.position.x < -10);
		Assert.True (background.transform.localScale.x > 1.4f && background.transform.localScale.z > 1.2f);
	}

	[Fact]
	public void VideoIntroBringsTheFirstSetInOneByOneThenShootsItOutForTheSecond ()
	{
		GameObject[] first = null, second = null;
		Level (() => {
			first = Enumerable.Range (0, 4).Select (i => Shown ("first " + i)).ToArray ();
			second = Enumerable.Range (0, 3).Select (i => Shown ("second " + i)).ToArray ();
			videoIntroController intro = new GameObject ("intro").AddComponent<videoIntroController> ();
			intro.fadeObjectsArray = first;
			intro.secondSetObjectsArray = second;
		});
		Engine.Run (3);
		Assert.True (Alpha (first[0]) >= 1);
		// By 3 s the first object is fully shown at x -3.5 while the fourth is still hidden. By
		// 9.4 s all four sit alternately at -3.5 and 3.5.
		Assert.Equal (-3.5f, first[0].transform.position.x);
		Assert.Equal (0, Alpha (first[3]));
		Engine.Run (6.4f);
		Assert.Equal (new[] { -3.5f, 3.5f, -3.5f, 3.5f }, first.Select (g => g.transform.position.x));
		Assert.True (first.All (g => Alpha (g) >= 1));
		Engine.Run (3.5f);
		// 3.5 s later the first set is expected pushed out, two along z to ±12 and two along x to
		// ±20, while the second set is shown at z 0.
		Assert.Equal (12, first[0].transform.position.z);
		Assert.Equal (20, first[1].transform.position.x);
		Assert.Equal (-20, first[2].transform.position.x);
		Assert.Equal (-12, first[3].transform.position.z);
		Assert.True (second.All (g => g.transform.position.z == 0 && Alpha (g) >= 1));
	}

	[Fact]
	public void StartFaderIsOpaqueHighUpThenFadesOutAndGoes ()
	{
		GameObject fader = null;
		Level (() => {
			fader = Shown ("fader");
			fader.AddComponent<startFaderPlane> ();
		});
		// These are checked straight after Level returns, with no Engine.Run, so the fader is
		// expected opaque at y 20 from the start.
		Assert.Equal (1, Alpha (fader));
		Assert.Equal (20, fader.transform.position.y);
		Engine.Run (0.5f);
		// After 0.5 s the alpha is 0.55, so 0.45 is lost in half a second; by 1.2 s the fader is
		// expected to be destroyed.
		Assert.Equal (0.55f, Alpha (fader), 3);
		Engine.Run (0.7f);
		Assert.False (fader);
	}

	[Fact]
	public void FinalSceneGlidesAcrossAndBackAgainAndAgain ()
	{
		GameObject glider = null;
		Level (() => glider = new GameObject ("glider"));
		glider.AddComponent<finalScene> ();
		System.Collections.Generic.List<float> seen = new System.Collections.Generic.List<float> ();
		for (int i = 0; i < 1000; i++) {
			Engine.Frame (0.1f);
			float x = glider.transform.position.x;
			// Only an x of exactly 10 or -10 that differs from the last one recorded is added. 100
			// s of 0.1 s frames must therefore give exactly four alternating visits to the ends.
			if (System.Math.Abs (x) == 10 && (seen.Count == 0 || seen[seen.Count - 1] != x)) seen.Add (x);
		}
		Assert.Equal (new float[] { 10, -10, 10, -10 }, seen);
	}
}
