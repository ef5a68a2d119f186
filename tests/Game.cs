using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>A fresh start of the game for each test: no objects, no saved progress, clocks at zero.</summary>
public abstract class Game
{
	protected Game ()
	{
		Engine.Reset ();
		Engine.buildScene = null;
		Screen.width = 1024;
		Screen.height = 640;
		PlayerPrefs.path = Path.Combine (Path.GetTempPath (), "game-tests-PlayerPrefs.json");
		File.Delete (PlayerPrefs.path);
		gameManager.destroyedEnemy = gameManager.destroyedGoodguy = gameManager.bombInSceneCount = 0;
		GlobalAchievementManager.knockedEnemies = GlobalAchievementManager.knockedBoxes = GlobalAchievementManager.knockedFriends = 0;
	}

	protected static GameObject Find (string name) { return Engine.sceneObjects.First (g => g.name == name); }

	/// <summary>Loads a level scene that the given code builds.</summary>
	protected static void Level (System.Action build)
	{
		Engine.buildScene = scene => {
			new GameObject ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (0, 10, 0);
			build ();
		};
		Engine.Load ("level_01");
	}

	/// <summary>An object with a renderer.</summary>
	protected static GameObject Shown (string name)
	{
		GameObject shown = new GameObject (name);
		shown.AddComponent<Renderer> ();
		return shown;
	}

	/// <summary>An object with a renderer, a box collider and a body.</summary>
	protected static GameObject Box (string name, Vector3 position)
	{
		GameObject box = Shown (name);
		box.transform.position = position;
		box.AddComponent<Collider> ();
		box.AddComponent<Rigidbody> ();
		return box;
	}

	/// <summary>Where the point of the board at x, z is on the screen.</summary>
	protected static Vector3 Pointer (float x, float z) { return Camera.main.WorldToScreenPoint (new Vector3 (x, 0, z)); }

	protected static void AssertAt (Vector3 expected, Vector3 actual)
	{
		Assert.True (Vector3.Distance (expected, actual) < 1e-3f, "expected " + expected + ", was " + actual);
	}

	/// <summary>A mouse drag: pressed at from, moved by step each frame for the given frames, then let go.</summary>
	protected static void Drag (Vector3 from, Vector3 step, int frames)
	{
		Input.mousePosition = from;
		Input.SetMouseButton (0, true);
		for (int i = 0; i <= frames; i++) {
			Engine.Frame (0.02f);
			Input.mousePosition = Input.mousePosition + step;
		}
		Input.SetMouseButton (0, false);
		Engine.Frame (0.02f);
	}

	/// <summary>Starts the world map as the example does.</summary>
	protected static void StartWorldMap ()
	{
		Engine.buildScene = scene => { if (scene == WorldMap.Scene) WorldMap.Build (); };
		Engine.Load (WorldMap.Scene);
	}
}
