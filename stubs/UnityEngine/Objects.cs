// Stand-in for the Unity engine: its objects, their components and their transforms
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		//A new active object in the scene, named and tagged like the original, with its own copy of each component
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			GameObject clone = new GameObject (source.name + "(Clone)") { tag = source.tag };
			clone.transform.position = position;
			clone.transform.localEulerAngles = rotation.eulerAngles;
			clone.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components.Skip (1)) {
				// A shallow copy: its reference fields still point at what the original's point
				// at, and children are not copied, unlike Unity, which clones the hierarchy and
				// repoints references inside it to the copies.
				Component copy = (Component)component.MemberwiseClone ();
				copy.gameObject = clone;
				copy.started = false;
				clone.components.Add (copy);
			}
			return original is GameObject ? (T)(Object)clone : (T)(Object)clone.transform;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			// No Awake or OnEnable is sent here, unlike Unity, which sends them at once when the
			// object is active.
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string name) {
			return Engine.scene.FirstOrDefault (g => g.activeSelf && g.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			// A tag that is not defined gives null here, unlike Unity, which throws.
			return Engine.scene.FirstOrDefault (g => g.activeSelf && g.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		//Whether Start has been sent
		internal bool started;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
	}

	//Only the parent's position carries to its children, not its rotation or scale
	public class Transform : Component {
		Vector3 localPosition;
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);
		public Vector3 localEulerAngles { get; set; }
		public Transform parent { get; private set; }

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		//From the angles in Unity's order: Z, then X, then Y
		public Quaternion localRotation {
			get {
				Vector3 half = localEulerAngles * (MathF.PI / 360);
				float cx = MathF.Cos (half.x), sx = MathF.Sin (half.x);
				float cy = MathF.Cos (half.y), sy = MathF.Sin (half.y);
				float cz = MathF.Cos (half.z), sz = MathF.Sin (half.z);
				return new Quaternion (cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz, cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
			}
		}

		public void SetParent (Transform p) {
			Vector3 world = position;
			parent = p;
			position = world;
		}

		//Moves along its own axes
		public void Translate (Vector3 translation) {
			position += localRotation * translation;
		}

		//Turns forward to the target, keeping up
		public void LookAt (Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			float degrees = 180 / MathF.PI;
			localEulerAngles = new Vector3 (-MathF.Asin (d.y / Vector3.Distance (worldPosition, position)) * degrees, MathF.Atan2 (d.x, d.z) * degrees, 0);
		}

		public void LookAt (Transform target) {
			LookAt (target.position);
		}
	}
}
