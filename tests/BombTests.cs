/*
 * Tests bombs on levels built by Game.Level. Bomb presses the mouse over a board point for one
 * frame, adds bombScript to a rendered bomb object while the button is held, and runs a tenth of a
 * second. Tests then move the pointer, release it, and set off the blast with the B key or by
 * setting canExploade. They check the bomb position, its red tint and the static counters
 * destroyedEnemy, knockedEnemies and noHitCounter; Game clears only the first two before each
 * test.
 */
using UnityEngine;
using Xunit;

public class BombTests : Game
{
	GameObject explosion;

	bombScript Bomb (float x, float z)
	{
		Input.mousePosition = Pointer (x, z);
		Input.SetMouseButton (0, true);
		Engine.Frame (0.02f);
		bombScript script = Shown ("bomb").AddComponent<bombScript> ();
		script.explosionFX = explosion;
		Engine.Run (0.1f);
		return script;
	}

	/// <summary>
	/// Red means the green channel is zero. The bomb is expected to show this tint while held over
	/// a crate, and not once it is placed.
	/// </summary>
	static bool Red (bombScript bomb) { return bomb.renderer.material.color.g == 0; }

	[Fact]
	public void BombDraggedOntoTheBoardIsPlacedFreeAndItsBlastKnocksTheEnemyOff ()
	{
		GameObject enemy = null;
		Level (() => {
			explosion = new GameObject ("explosion");
			Box ("crate", new Vector3 (2, 0.5f, 0));
			enemy = Box ("enemy", new Vector3 (1, 0.5f, -1.5f));
			badguyAI ai = enemy.AddComponent<badguyAI> ();
			ai.startSleep = true;
			ai.ouchSfxObj = new GameObject ("ouch");
		});
		bombScript bomb = Bomb (-3, -2);
		// Pressed at board (-3, -2), the bomb is expected at height 1.2 with z -1.75 rather than
		// -2.
		AssertAt (new Vector3 (-3, 1.2f, -1.75f), bomb.transform.position);
		Assert.False (Red (bomb));
		Assert.True (enemy.rigidbody.IsSleeping ());

		Input.mousePosition = Pointer (2, -0.25f);
		Engine.Run (0.1f);
		Assert.True (Red (bomb));
		Input.SetMouseButton (0, false);
		Engine.Run (0.1f);
		// Let go over the crate at (2, -0.25), the bomb is expected at (1, 1.2, 0), one unit short
		// of the crate, and no longer red.
		AssertAt (new Vector3 (1, 1.2f, 0), bomb.transform.position);
		Assert.False (Red (bomb));

		Input.SetKey (KeyCode.B, true);
		Engine.Frame (0.02f);
		Input.SetKey (KeyCode.B, false);
		Engine.Frame (0.02f);
		// Assert.False on the object relies on its conversion to bool, which is false once the
		// object is destroyed.
		Assert.False (bomb);
		Find ("explosion(Clone)");
		// No miss is counted, because the blast reaches the enemy; within 3 s the enemy is gone
		// and is counted once in both enemy counters.
		Assert.Equal (0, bombScript.noHitCounter);
		Engine.Run (3);
		Assert.False (enemy);
		Assert.Equal (1, gameManager.destroyedEnemy);
		Assert.Equal (1, GlobalAchievementManager.knockedEnemies);
		Find ("ouch(Clone)");
	}

	[Fact]
	public void BombIsHeldAtTheFarEdgeTriesTheNextSpotsAndABlastOnNothingIsAMiss ()
	{
		Level (() => {
			explosion = new GameObject ("explosion");
			Box ("crate", new Vector3 (-2, 0.5f, 0));
			Box ("crate", new Vector3 (-1, 0.5f, 0));
		});
		bombScript bomb = Bomb (-3, 2);
		Input.mousePosition = Pointer (0, 4);
		Engine.Run (0.1f);
		// Moved to board (0, 4), the bomb is expected to be held at z 5 on the far edge.
		AssertAt (new Vector3 (-3, 1.2f, 5), bomb.transform.position);

		Input.mousePosition = Pointer (-2, -0.25f);
		Engine.Run (0.1f);
		Input.SetMouseButton (0, false);
		Engine.Run (0.1f);
		// Released over the two crates at (-2, -0.25), the bomb is expected at (-1.8, 1.2, 1.2), a
		// spot beside them.
		AssertAt (new Vector3 (-1.8f, 1.2f, 1.2f), bomb.transform.position);

		// The crates are deactivated so the blast finds nothing, and canExploade is set directly,
		// so a single frame is expected to destroy the bomb and count one miss.
		foreach (GameObject crate in Engine.sceneObjects) if (crate.name == "crate") crate.active = false;
		bombScript.canExploade = true;
		Engine.Frame (0.02f);
		Assert.False (bomb);
		Assert.Equal (1, bombScript.noHitCounter);
	}

	[Fact]
	public void EnemiesAreCountedWhenTheyFallInTheWaterAndTheGasWhenItDriftsOff ()
	{
		GameObject enemy = null, gas = null;
		Level (() => {
			GameObject water = new GameObject ("water");
			water.tag = "waterLevel";
			water.AddComponent<Collider> ().isTrigger = true;
			water.transform.position = new Vector3 (5, 0, 0);
			enemy = Box ("enemy", new Vector3 (3, 0.5f, 0));
			enemy.AddComponent<badguyAI> ().waterSplash = new GameObject ("splash");
			gas = Box ("gas", new Vector3 (0, 0.5f, 0));
			gas.AddComponent<badGuy_Gas> ();
		});
		// Pushed at 2 units a second toward the water trigger at x 5, the enemy is expected to be
		// gone within a second, leaving a splash and one knocked enemy.
		enemy.rigidbody.velocity = new Vector3 (2, 0, 0);
		Engine.Run (1);
		Assert.False (enemy);
		Find ("splash(Clone)");
		Assert.Equal (1, GlobalAchievementManager.knockedEnemies);
		// The gas is expected to drift toward +z. After ten more seconds it should be gone and
		// counted in destroyedEnemy only, so knockedEnemies stays 1.
		Assert.True (gas.transform.position.z > 0.5f);
		Engine.Run (10);
		Assert.False (gas);
		Assert.Equal (2, gameManager.destroyedEnemy);
		Assert.Equal (1, GlobalAchievementManager.knockedEnemies);
	}
}
