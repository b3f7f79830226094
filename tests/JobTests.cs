/*
 * Tests the player, interlude and level-2 scripts one frame at a time. Each test builds a script
 * with a fresh transform, camera and rigidbody, sets the stub's static Input and Time directly,
 * and sends Start, Update and collision messages. No physics step runs here, so the tests check
 * only velocities, camera values and the level name recorded by LoadLevel.
 */
using System;
using UnityEngine;
using Xunit;

// One class: shared static state.
public class JobTests {
	/// <summary>
	/// xUnit builds a new instance for every test, so the button, the pending level and the 0.02
	/// step are reset before each one.
	/// </summary>
	public JobTests () {
		Input.buttonDown = Application.levelToLoad = null;
		Time.deltaTime = 0.02f;
	}

	/// <summary>
	/// Start is sent only after the transform, the camera (size 0.4, field of view 59.7), the
	/// rigidbody and any initializer values are in place.
	/// </summary>
	static T Build<T> (T script) where T : MonoBehaviour {
		script.transform = new () { camera = new () { orthographicSize = 0.4f, fieldOfView = 59.7f } };
		script.rigidbody = new ();
		script.SendMessage ("Start");
		return script;
	}

	[Theory, InlineData (typeof (move)), InlineData (typeof (movelevel3))]
	public void PlayerRunsJumpsAndFalls (Type type) {
		MonoBehaviour player = Build ((MonoBehaviour) Activator.CreateInstance (type));
		Rigidbody body = player.rigidbody;
		Input.keys = new () { KeyCode.D };
		Time.deltaTime = 0.01f;
		// At 0.01 s a frame, the first 20 updates add 5.25 to the fall and the other 42 add 42 ×
		// 0.5 = 21.
		for (int i = 0; i < 62; i++)
			player.SendMessage ("Update");
		Assert.Equal (7f, body.velocity.x);
		// 0.025 + 0.05 .. + 0.5, then 0.5 a frame
		Assert.Equal (-26.25f, body.velocity.y, 3);
		Input.keys = new () { KeyCode.A };
		Input.buttonDown = "Jump";
		player.SendMessage ("Update");
		Assert.Equal (6.83f, body.velocity.x, 4);
		Assert.Equal (14.975f, body.velocity.y, 4);
		Input.buttonDown = null;
		// Out-of-range values expose the clamps: -20 comes back as -7 and 100 as 70.
		body.velocity = new Vector3 { x = -20, y = 100 };
		player.SendMessage ("Update");
		Assert.Equal (-7f, body.velocity.x);
		Assert.Equal (70f, body.velocity.y);
	}

	[Fact]
	public void CollisionsGateJumpAndNopeLoadsScene1 () {
		move player = Build (new move ());
		Input.buttonDown = "Jump";
		Collision platform = new () { gameObject = new () };
		player.SendMessage ("OnCollisionEnter", platform);
		player.SendMessage ("OnCollisionExit");
		player.SendMessage ("Update");
		Assert.True (player.rigidbody.velocity.y < 0);
		// Two enters and one exit still leave one contact, so contacts are counted rather than
		// just flagged.
		player.SendMessage ("OnCollisionEnter", platform);
		player.SendMessage ("OnCollisionEnter", platform);
		player.SendMessage ("OnCollisionExit");
		player.SendMessage ("Update");
		Assert.Equal (14.9f, player.rigidbody.velocity.y, 4);
		Assert.Null (Application.levelToLoad);
		player.SendMessage ("OnCollisionEnter", new Collision { gameObject = new () { tag = "Nope" } });
		player.SendMessage ("Update");
		Assert.Equal ("scene1", Application.levelToLoad);
		Assert.False (player.gameOver);
	}

	[Fact]
	public void LevelEndStopsControlsAndZoomsIntoCameraDon () {
		move player = Build (new move ());
		player.cameraNew = player.transform;
		// No physics step runs, so x stays at 230 for both updates: the first only zooms, and the
		// second loads the level.
		player.transform.position.x = 230;
		Input.keys = new () { KeyCode.D };
		player.SendMessage ("Update");
		Assert.Equal (0.2f, player.transform.camera.orthographicSize, 4);
		Assert.Null (Application.levelToLoad);
		player.SendMessage ("Update");
		Assert.Equal (0.34f, player.rigidbody.velocity.x, 4);
		Assert.Equal ("cameraDon", Application.levelToLoad);
	}

	[Fact]
	public void InterludeLoadsScene2After5Seconds () {
		// Starting 0.03 short of 5 s, the first 0.02 frame must not load the level and the second
		// must.
		cameraDon interlude = Build (new cameraDon { timerCam = 4.97f });
		interlude.SendMessage ("Update");
		Assert.Null (Application.levelToLoad);
		interlude.SendMessage ("Update");
		Assert.Equal ("scene2", Application.levelToLoad);
	}

	[Fact]
	public void Level2CameraWidensTo60WhileStarted () {
		movelevel2 level = Build (new movelevel2 { basladi = false });
		Camera camera = (level.cameraNew = level.transform).camera;
		level.SendMessage ("Update");
		Assert.Equal (59.7f, camera.fieldOfView);
		// From 59.7, each started frame adds 0.2, and the second one stops at 60 instead of 60.1.
		level.basladi = true;
		level.SendMessage ("Update");
		Assert.Equal (59.9f, camera.fieldOfView, 4);
		level.SendMessage ("Update");
		Assert.Equal (60f, camera.fieldOfView);
	}
}
