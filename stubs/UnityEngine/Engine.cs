// Stand-in for the Unity engine: the part that runs the scripts frame by frame, with their input, time, log and scenes
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		//The objects of the open scene, and the builder of each scene by name
		public static readonly List<GameObject> scene = new List<GameObject> ();
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static string pending;
		static readonly List<(string, string)> contacts = new List<(string, string)> ();

		//The scene's objects go, static fields stay
		public static void Load (string name) {
			scene.Clear ();
			scenes[name] ();
			Console.WriteLine ("Loaded scene " + name);
		}

		public static void Press (string button) {
			Input.down.Add (button);
		}

		public static void Axis (string name, float value) {
			Input.axes[name] = value;
		}

		public static void Mouse (float x, float y) {
			Input.mousePosition = new Vector3 (x, y, 0);
		}

		//In the next frame, the object named a touches the trigger of the object named b
		public static void Touch (string a, string b) {
			contacts.Add ((a, b));
		}

		public static void Frame () {
			Send ("Start");
			Send ("FixedUpdate");
			foreach ((string a, string b) in contacts) {
				GameObject first = GameObject.Find (a), second = GameObject.Find (b);
				Collider firstCollider = first?.GetComponent<Collider> (), secondCollider = second?.GetComponent<Collider> ();
				//Physics reports contacts between colliders only
				if (firstCollider != null && secondCollider != null) {
					first.components.ToList ().ForEach (c => Call (c, "OnTriggerEnter", secondCollider));
					second.components.ToList ().ForEach (c => Call (c, "OnTriggerEnter", firstCollider));
				}
			}
			contacts.Clear ();
			Send ("Update");
			if (pending != null) {
				Load (pending);
				pending = null;
			}
			Input.down.Clear ();
			Time.time += Time.deltaTime;
		}

		//Start goes once to each component of an active object that has not had it, the other messages to those that have
		static void Send (string message) {
			foreach (Component c in scene.SelectMany (g => g.components).ToList ()) {
				if (c.gameObject.activeSelf && c.started != (message == "Start")) {
					c.started = true;
					Call (c, message);
				}
			}
		}

		//By Unity's message name, whatever its access
		static void Call (Component c, string message, params object[] args) {
			c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, args);
		}
	}

	public static class Input {
		internal static readonly HashSet<string> down = new HashSet<string> ();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static Vector3 mousePosition { get; internal set; }

		//True only in the frame in which the button went down
		public static bool GetButtonDown (string buttonName) {
			return down.Contains (buttonName);
		}

		/// <summary>
		/// An axis never set gives 0 here; Unity throws for an axis not set up in its input
		/// settings.
		/// </summary>
		public static float GetAxis (string axisName) {
			return axes.GetValueOrDefault (axisName);
		}
	}

	public static class Time {
		/// <summary>
		/// The same 0.02 in every message here; Unity's outside FixedUpdate follows the real frame
		/// time.
		/// </summary>
		public static float deltaTime => 0.02f;
		public static float time { get; internal set; }
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		//Carried out at the end of the frame
		public static void LoadScene (string sceneName) {
			Engine.pending = sceneName;
		}
	}
}
