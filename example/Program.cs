// The start: does the engine's part.
using System;
using UnityEngine;

// D stays in the key set for all three runs, since nothing removes it.
Input.keys.Add (KeyCode.D);
// Shared by the first player and movelevel2, so the last line shows level 2's field of view.
Transform cameraNew = new () { camera = new () { orthographicSize = 5, fieldOfView = 30 } };
move player = new () { transform = new (), rigidbody = new (), cameraNew = cameraNew };
Run (2000, player);
Run (2000, new cameraDon ());
movelevel3 player3 = new () { transform = new (), rigidbody = new () };
Run (200, new movelevel2 { cameraNew = cameraNew }, player3);
Console.WriteLine ($"scene2: field of view {cameraNew.camera.fieldOfView}, level-3 speed {player3.rigidbody.velocity.x}");

// Sends Start, then Update each frame, keeping bodies above y = 0.
static void Run (int frames, params MonoBehaviour[] scripts) {
	// Cleared so that a load recorded by the previous run does not end this one before its first
	// frame.
	Application.levelToLoad = null;
	foreach (MonoBehaviour script in scripts)
		script.SendMessage ("Start");
	int frame = 0;
	for (; Application.levelToLoad == null && frame < frames; frame++)
		foreach (MonoBehaviour script in scripts) {
			script.SendMessage ("Update");
			if (script.rigidbody != null) {
				// The refs update the struct fields in place. For example, y = 0.1 and vy = -10 at
				// 0.02 s give y = 0 and vy = 0, while an upward vy is kept.
				ref Vector3 position = ref script.transform.position, velocity = ref script.rigidbody.velocity;
				position.x += velocity.x * Time.deltaTime;
				position.y = Math.Max (0, position.y + velocity.y * Time.deltaTime);
				velocity.y = position.y > 0 ? velocity.y : Math.Max (0, velocity.y);
			}
		}
	if (Application.levelToLoad != null)
		Console.WriteLine ($"{scripts[0].GetType ().Name} loaded {Application.levelToLoad} at frame {frame}");
}
