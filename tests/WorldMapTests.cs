/*
 * Tests for the world map, where dragging slides a strip of episode slots 9 units apart and
 * tapping buttons loads scenes. Each test starts the map, mostly waits a second before input, and
 * checks the strip, bulb and title, button scale, sound and the loaded scene.
 */
using UnityEngine;
using Xunit;

public class WorldMapTests : Game
{
	[Fact]
	public void EpisodeTapPlaysTheIntroOnceThenOpensTheLevelSelection ()
	{
		StartWorldMap ();
		Engine.Run (1);
		// The title shows the slot number, starting at the first slot.
		Assert.Equal ("- 1 -", WorldMap.title.text);
		WorldMap.Tap (Find ("ep_1_button"));
		Engine.Run (1);
		Assert.Equal ("introVid_ep1", Application.loadedLevelName);
		// The first tap plays the episode's intro and stores that it has played.
		Assert.Equal (1, PlayerPrefs.GetInt ("level_1_intro_has_played"));

		// The stored flag is expected to survive the reset, so the second tap goes straight to
		// level selection.
		Engine.Reset ();
		StartWorldMap ();
		Engine.Run (1);
		WorldMap.Tap (Find ("ep_1_button"));
		Engine.Run (1);
		Assert.Equal ("level_Selection_ep1", Application.loadedLevelName);
	}

	[Fact]
	public void DragGlidesTheStripToTheNextSlotAndMovesTheBulbAndTitle ()
	{
		StartWorldMap ();
		Engine.Run (1);
		Drag (new Vector3 (700, 300, 0), new Vector3 (-30, 0, 0), 5);
		// The strip is still gliding right after the drag ends.
		Assert.True (motherMover.sliding);
		Engine.Run (1);
		Assert.Equal (WorldMap.Scene, Application.loadedLevelName);
		// A leftward drag moves one slot: the strip to -9, the bulb to -2, and the title to slot
		// 2, without leaving the map scene.
		Assert.Equal (-9, WorldMap.strip.transform.position.x);
		Assert.Equal (-2, WorldMap.bulb.transform.position.x);
		Assert.Equal ("- 2 -", WorldMap.title.text);
		Assert.False (motherMover.sliding);

		Drag (new Vector3 (300, 300, 0), new Vector3 (30, 0, 0), 5);
		Engine.Run (1);
		// A rightward drag goes back one slot, to 0.
		Assert.Equal (0, WorldMap.strip.transform.position.x);
		Assert.Equal ("- 1 -", WorldMap.title.text);
	}

	[Fact]
	public void TapsWaitForTheFirstMomentAfterTheStart ()
	{
		StartWorldMap ();
		// Tapping at 0.3 s must do nothing: no scene change, and the button keeps its scale of 6.
		Engine.Run (0.3f);
		WorldMap.Tap (Find ("ep_1_button"));
		Engine.Run (1);
		Assert.Equal (WorldMap.Scene, Application.loadedLevelName);
		Assert.Equal (6, Find ("ep_1_button").transform.localScale.x);
	}

	[Fact]
	public void StripStaysBetweenTheFirstAndTheSixthSlot ()
	{
		StartWorldMap ();
		Drag (new Vector3 (300, 300, 0), new Vector3 (30, 0, 0), 5);
		Engine.Run (1);
		// At the first slot a rightward drag leaves the strip at 0.
		Assert.Equal (0, WorldMap.strip.transform.position.x);

		Engine.Reset ();
		StartWorldMap ();
		// -45 is slot 6 (5 slots of 9 each); a leftward drag from there must not pass it.
		WorldMap.strip.transform.position = new Vector3 (-45, 0, 0);
		Engine.Run (1);
		Drag (new Vector3 (700, 300, 0), new Vector3 (-30, 0, 0), 5);
		Engine.Run (1);
		Assert.Equal (-45, WorldMap.strip.transform.position.x);
		Assert.Equal ("- 6 -", WorldMap.title.text);

		Engine.Reset ();
		StartWorldMap ();
		WorldMap.strip.transform.position = new Vector3 (-18, 0, 0);
		Engine.Run (1);
		// A long drag from slot 3 (-18) stops at slot 6 instead of running past it.
		Drag (new Vector3 (1000, 300, 0), new Vector3 (-30, 0, 0), 29);
		Engine.Run (1);
		Assert.Equal (-45, WorldMap.strip.transform.position.x);
		Drag (new Vector3 (300, 300, 0), new Vector3 (30, 0, 0), 5);
		Engine.Run (1);
		// One rightward drag then moves back one slot, to -36, slot 5.
		Assert.Equal (-36, WorldMap.strip.transform.position.x);
		Assert.Equal ("- 5 -", WorldMap.title.text);
	}

	[Theory]
	[InlineData ("ep_7_button", WorldMap.Scene, 6.6f)]
	[InlineData ("startingVideo", "introVid_ep0", 1.8f)]
	public void OtherButtonsGrowClickAndLoadTheirScene (string name, string scene, float size)
	{
		StartWorldMap ();
		Engine.Run (1);
		GameObject button = Find (name);
		WorldMap.Tap (button);
		Engine.Run (0.1f);
		// 0.1 s after the tap the button has grown to its listed size and the click sound is
		// playing; by 0.6 s its scene is loaded, which for ep_7 is the map scene itself.
		Assert.Equal (size, button.transform.localScale.x);
		Assert.True (Find ("worldSelectionButtons").audio.isPlaying);
		Engine.Run (0.5f);
		Assert.Equal (scene, Application.loadedLevelName);
	}
}
