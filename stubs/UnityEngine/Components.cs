// Stand-in for the Unity engine: the components that the scripts use; no speakers, renderer or physics
using System;
using System.Linq;

namespace UnityEngine {
	public class Collider : Component {
	}

	//Sound goes to the console
	public class AudioSource : Component {
		public void Play () {
			Console.WriteLine (gameObject.name + " plays");
		}
	}

	public class Animator : Component {
		//The last trigger set, for the host to read
		public string trigger { get; private set; }

		public void SetTrigger (string name) {
			trigger = name;
		}
	}

	public class Camera : Component {
		//The stand-in screen in pixels, and Unity's default vertical field of view in degrees
		const float width = 1920, height = 1080, fieldOfView = 60;

		public static Camera main => GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> ();

		//Screen pixels, and a depth in z, to the world point through this camera
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float half = position.z * MathF.Tan (fieldOfView * MathF.PI / 360);
			Vector3 local = new Vector3 ((position.x / width * 2 - 1) * half * width / height, (position.y / height * 2 - 1) * half, position.z);
			return transform.position + transform.localRotation * local;
		}
	}

	public class Mesh {
		Vector3[] points = new Vector3[0];

		public Vector3[] vertices {
			get => points.ToArray ();
			set => points = value.ToArray ();
		}

		//No renderer here to use the normals
		public void RecalculateNormals () {
		}
	}

	public class MeshFilter : Component {
		public Mesh mesh { get; set; } = new Mesh ();
	}
}

namespace UnityEngine.AI {
	public class NavMeshAgent : Component {
		public Vector3 destination { get; private set; }

		/// <summary>
		/// This always returns true; Unity's gives false when the destination cannot be requested.
		/// </summary>
		public bool SetDestination (Vector3 target) {
			destination = target;
			return true;
		}

		//Each frame, straight toward the destination at Unity's default speed, in units a second
		void Update () {
			transform.position = Vector3.MoveTowards (transform.position, destination, 3.5f * Time.deltaTime);
		}
	}
}
