// The engine's part for the game's world map scene: its objects, built with the game's scripts.
using UnityEngine;

public static class WorldMap
{
	public const string Scene = "world_map";
	public static GameObject strip, bulb;
	public static TextMesh title;

	public static void Build ()
	{
		// Inside Engine.Load, Awake is held back until the whole scene is built, then run in the
		// order the scripts are added here.
		new GameObject ("GlobalGameStateManager").AddComponent<GlobalGameStateManager> ();
		new GameObject ("AdManager").AddComponent<AdManager> ();
		new GameObject ("stringTable_TH").AddComponent<stringTable_TH> ();
		new GameObject ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (0, 10, 0);

		strip = new GameObject ("episodes");
		bulb = new GameObject ("bulb");
		title = new GameObject ("levelTitle").AddComponent<TextMesh> ();
		motherMover mover = strip.AddComponent<motherMover> ();
		mover.bulb = bulb;
		mover.levelTitle = title.gameObject;
		mover.bulbPositions = new float[] { -3, -2, -1, 0, 1, 2, 3 };
		// Seven buttons, 9 apart along x and 6 wide, sit under the strip so they move with it;
		// ep_3_button, for one, sits at x = 18.
		for (int i = 1; i <= 7; i++)
			Button ("ep_" + i + "_button", new Vector3 (9 * (i - 1), 0, 0), 6).transform.parent = strip.transform;
		Button ("startingVideo", new Vector3 (-6, 0, -4), 1.5f);

		GameObject buttons = new GameObject ("worldSelectionButtons");
		buttons.AddComponent<AudioSource> ();
		buttons.AddComponent<worldSelectionButtons> ().clickOpen = new AudioClip ("click", 0.3f);
	}

	public static GameObject Button (string name, Vector3 position, float size)
	{
		GameObject button = new GameObject (name);
		button.AddComponent<Collider> ();
		button.transform.position = position;
		button.transform.localScale = new Vector3 (size, 0.01f, size);
		return button;
	}

	/// <summary>A player's tap on the object: the mouse is pressed over it for a frame, then let go.</summary>
	public static void Tap (GameObject target)
	{
		// With the camera at (0, 10, 0) and a 1024 by 640 screen, a button at the origin maps to
		// pixel (512, 320).
		Input.mousePosition = Camera.main.WorldToScreenPoint (target.transform.position);
		Input.SetMouseButton (0, true);
		// Held buttons are copied as each frame starts, so this frame reads the press as Down and
		// the next frame reads the release as Up.
		Engine.Frame (0.02f);
		Input.SetMouseButton (0, false);
		Engine.Frame (0.02f);
	}
}
