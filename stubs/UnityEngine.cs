// A stand-in for the Unity engine, holding only what the scripts need.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 { public float x, y; }

	public class Component {
		public Transform transform;
		public Rigidbody rigidbody;
		public Camera camera;

		public void SendMessage (string methodName, object value = null) {
			// This stub finds only non-public methods on this object, whereas Unity also calls
			// public ones on every script of the GameObject.
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.NonPublic);
			method.Invoke (this, method.GetParameters ().Length == 0 ? null : new [] { value });
		}
	}

	public class MonoBehaviour : Component {}
	public class Transform : Component { public Vector3 position; }
	public class Camera : Component { public float orthographicSize, fieldOfView; }
	public class GameObject { public string tag; }
	public class Collision { public GameObject gameObject; }
	public enum KeyCode { A, D }

	public class Rigidbody : Component {
		public Vector3 velocity;

		public void AddForce (float x, float y, float z) {
			velocity.x += x * Time.deltaTime;
			velocity.y += y * Time.deltaTime;
		}
	}

	public static class Input {
		public static HashSet<KeyCode> keys = new ();
		public static string buttonDown;
		public static bool GetKey (KeyCode key) { return keys.Contains (key); }
		public static bool GetButtonDown (string buttonName) { return buttonName == buttonDown; }
	}

	public static class Time { public static float deltaTime = 0.02f; }

	public static class Debug {
		public static void Log (object message) { System.Console.Error.WriteLine (message); }
	}

	public static class Application {
		public static int loadedLevel;
		public static string levelToLoad;
		/// <summary>
		/// Here the name is only stored, whereas Unity loads the scene.
		/// </summary>
		public static void LoadLevel (string name) { levelToLoad = name; }
	}
}
