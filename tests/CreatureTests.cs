/*
 * Tests the smaller behaviours of creatures and props: walking and turning, scaring, textures
 * chosen by speed, breathing, sleeping props, random box materials, a spinner, a spring and a
 * follower. Each test builds its objects inside the Level callback, so their components start with
 * the scene. It then drives them by setting velocities, positions or keys, and runs Engine time
 * before checking transforms, renderers and rigidbodies.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CreatureTests : Game
{
	/// <summary>
	/// These are two distinct textures, so Assert.Same can tell which one a renderer holds.
	/// </summary>
	Texture2D idle = new Texture2D (1, 1), moving = new Texture2D (1, 1);

	[Fact]
	public void WalkerTurnsBackAtADirectionChangerAndIsMirrored ()
	{
		GameObject walker = null;
		Level (() => {
			GameObject turn = new GameObject ("turn");
			turn.tag = "dirChanger";
			turn.AddComponent<Collider> ().isTrigger = true;
			turn.transform.position = new Vector3 (-2, 0, 0);
			walker = new GameObject ("walker");
			walker.AddComponent<Collider> ();
			walker.AddComponent<movement> ();
		});
		Engine.Run (0.4f);
		// After 0.4 s the walker is expected at x -0.5, which is 1.25 units a second leftward,
		// still with x scale 1, because it has not yet reached the changer at x -2.
		Assert.Equal (-0.5f, walker.transform.position.x, 2);
		Assert.Equal (1, walker.transform.localScale.x);
		Engine.Run (1);
		float x = walker.transform.position.x;
		Engine.Run (0.2f);
		// After the turn, 0.2 s moves the walker +0.25, the same 1.25 a second but now rightward,
		// and its x scale of -1 mirrors it.
		Assert.Equal (x + 0.25f, walker.transform.position.x, 3);
		Assert.Equal (-1, walker.transform.localScale.x);
	}

	[Fact]
	public void ScaredCreatureHidesItsFaceAndRunsOnOncePushedHardEnough ()
	{
		GameObject runner = null, face = null;
		Level (() => {
			runner = Box ("runner", Vector3.zero);
			runner.transform.localScale = new Vector3 (-1, 1, 1);
			face = Shown ("face");
			runner.AddComponent<scareManager> ().childTexture = face;
		});
		// A speed of 0.15 along z is expected to leave the face shown, and 0.3 to be hard enough
		// to hide it.
		runner.rigidbody.velocity = new Vector3 (0, 0, 0.15f);
		Engine.Frame (0.02f);
		Assert.True (face.renderer.enabled);
		runner.rigidbody.velocity = new Vector3 (0, 0, 0.3f);
		Engine.Frame (0.02f);
		// Sleep stops the push, so the later position at x -2.04 is expected to come from the
		// creature running on.
		runner.rigidbody.Sleep ();
		Engine.Run (1);
		Assert.False (face.renderer.enabled);
		Assert.Equal (-2.04f, runner.transform.position.x, 2);
	}

	[Fact]
	public void TexturesFollowTheSpeedAndTheCreatureBreathesInALoop ()
	{
		GameObject body = null, breath = null;
		Level (() => {
			body = Box ("body", Vector3.zero);
			body.AddComponent<scareTextureManager> ().attitudeTextures = new Texture2D[] { idle, moving };
			breath = Shown ("breath");
			breath.transform.parent = body.transform;
			breath.AddComponent<breathAnimation> ().attitudeTextures = new Texture2D[] { idle, moving };
		});
		// Speeds of 0.3 and 0.1 are expected to show the moving texture on both the body and the
		// breath, and 0.001 the idle one.
		foreach (var step in new[] { (0.3f, moving), (0.1f, moving), (0.001f, idle) }) {
			body.rigidbody.velocity = new Vector3 (step.Item1, 0, 0);
			Engine.Frame (0.02f);
			Assert.Same (step.Item2, body.renderer.material.mainTexture);
			Assert.Same (step.Item2, breath.renderer.material.mainTexture);
		}
		body.rigidbody.Sleep ();
		// With the body asleep, 400 frames (8 s) are sampled. A breath counts each time the x
		// scale reaches exactly 1.05 from below.
		float widest = 0, flattest = 1;
		int breaths = 0;
		for (int i = 0; i < 400; i++) {
			float before = breath.transform.localScale.x;
			Engine.Frame (0.02f);
			Vector3 scale = breath.transform.localScale;
			if (scale.x == 1.05f && before < 1.05f) breaths++;
			widest = System.Math.Max (widest, scale.x);
			flattest = System.Math.Min (flattest, scale.z);
		}
		// The loop is expected to peak at 1.05 in x, flatten to 0.9 in z, and repeat at least
		// twice.
		Assert.Equal (1.05f, widest, 4);
		Assert.Equal (0.9f, flattest, 4);
		Assert.True (breaths >= 2);
	}

	[Fact]
	public void PropsStartAsleepOrAwakeAndBoxesTakeOneOfTheirMaterials ()
	{
		GameObject cube = null, awake = null, stand = null, box = null;
		Material[] materials = { new Material (), new Material (), new Material () };
		Level (() => {
			cube = Box ("cube", Vector3.zero);
			cube.AddComponent<sleepingCube> ();
			awake = Box ("awake cube", Vector3.zero);
			awake.AddComponent<sleepingCube> ().startSleep = false;
			stand = Box ("stand", Vector3.zero);
			stand.AddComponent<rotatorStand> ();
			box = Box ("box", Vector3.zero);
			box.AddComponent<boxRandomMaterial> ().boxMaterials = materials;
		});
		Engine.Frame (0.02f);
		// A sleepingCube is expected to start asleep by default and awake when startSleep is
		// false, and the rotatorStand asleep after one frame.
		Assert.True (cube.rigidbody.IsSleeping ());
		Assert.False (awake.rigidbody.IsSleeping ());
		Assert.True (stand.rigidbody.IsSleeping ());
		// Any one of the three materials passes, so the choice among them is not pinned down.
		Assert.Contains (box.renderer.material, materials);
	}

	[Fact]
	public void SpinnerCirclesItsTargetAtTheBombRadiusAndHeightOne ()
	{
		GameObject target = null, spinner = null;
		Level (() => {
			Shown ("bomb").AddComponent<bombScript> ();
			target = new GameObject ("target");
			target.transform.position = new Vector3 (0, 1.2f, 0);
			spinner = new GameObject ("spinner");
			spinner.transform.position = new Vector3 (6, 1, 0);
			spinner.AddComponent<Spinner> ().target = target;
		});
		// After a second to settle, every frame must keep the spinner 2.5 to 3.5 from the target
		// at height 1, and move it over 0.5 per 0.02 s frame, which is over 25 units a second.
		Engine.Run (1);
		for (int i = 0; i < 20; i++) {
			Vector3 before = spinner.transform.position;
			Engine.Frame (0.02f);
			Assert.InRange (Vector3.Distance (spinner.transform.position, target.transform.position), 2.5f, 3.5f);
			Assert.Equal (1, spinner.transform.position.y);
			Assert.True (Vector3.Distance (before, spinner.transform.position) > 0.5f);
		}
	}

	[Fact]
	public void SpringDrawsItsLineSpinsOnHAndBitesThePlayer ()
	{
		GameObject hook = null, anchor = null;
		DrawSpring spring = null;
		Level (() => {
			anchor = new GameObject ("base");
			anchor.transform.position = new Vector3 (0, 0, 3);
			hook = Box ("hook", new Vector3 (1, 0, 0));
			spring = hook.AddComponent<DrawSpring> ();
			// base is a C# keyword, so the field name is written @base.
			spring.@base = anchor;
		});
		Engine.Frame (0.02f);
		hook.transform.position = new Vector3 (2, 0, 1);
		Engine.Frame (0.02f);
		LineRenderer line = hook.GetComponent<LineRenderer> ();
		// After the hook moves, the line is expected to run from the hook at index 0 to the anchor
		// at index 1.
		Assert.Equal (hook.transform.position, line.GetPosition (0));
		Assert.Equal (anchor.transform.position, line.GetPosition (1));

		Input.SetKey (KeyCode.H, true);
		Engine.Run (0.1f);
		// Holding H is expected to spin the hook about +y.
		Assert.True (hook.rigidbody.angularVelocity.y > 0);

		// bitePlayer runs as a coroutine. The hook turns kinematic at once, is at (-3, 0, -2) by
		// 1.1 s, and is back at (2, 0, 1) 1.8 s later with physics restored.
		spring.StartCoroutine (spring.bitePlayer (hook.transform.position, new Vector3 (-3, 0, -2)));
		Assert.True (hook.rigidbody.isKinematic);
		Engine.Run (1.1f);
		AssertAt (new Vector3 (-3, 0, -2), hook.transform.position);
		Engine.Run (1.8f);
		AssertAt (new Vector3 (2, 0, 1), hook.transform.position);
		Assert.False (hook.rigidbody.isKinematic);
	}

	[Fact]
	public void FollowerKeepsItsOffsetFromTheTarget ()
	{
		GameObject leader = null, follower = null;
		Level (() => {
			leader = new GameObject ("leader");
			follower = new GameObject ("follower");
			followParent follow = follower.AddComponent<followParent> ();
			follow.targetToFollow = leader;
			follow.offset = new Vector3 (0, 1, -1);
		});
		leader.transform.position = new Vector3 (3, 0, 2);
		Engine.Frame (0.02f);
		// The offset (0, 1, -1) added to the leader at (3, 0, 2) gives (3, 1, 1) after one frame.
		Assert.Equal (new Vector3 (3, 1, 1), follower.transform.position);
	}
}
