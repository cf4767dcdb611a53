// The game's scenes, built in code: blank placeholders for only what the scripts look up or are wired to
using System;
using UnityEngine;
using UnityEngine.AI;

public static class Scenes {
	public static void Open (string name) {
		// The builders are registered before Load, which looks a scene up by name; an unknown name
		// throws from the dictionary.
		Engine.scenes["Start"] = Start;
		Engine.scenes["Game"] = Game;
		Engine.scenes["Test"] = Test;
		Engine.Load (name);
	}

	//The start screen: the menu ship, the camera panning around it, and the players joining on its deck
	static void Start () {
		GameObject ship = Place ("Ship", 2.6f, 2, 17.5f);
		Place ("COM", 2.6f, 2.7f, 17.5f);
		new GameObject ("death noise").AddComponent<AudioSource> ();
		GameObject camera = Place ("Main Camera", 2.6f, 5, 7);
		StartCamera startCamera = camera.AddComponent<StartCamera> ();
		startCamera.maincam = camera.AddComponent<Camera> ();
		startCamera.ship = ship;
		camera.AddComponent<StartButton> ().Scene = "Game";
		PlayerAddition addition = new GameObject ("PlayerAddition").AddComponent<PlayerAddition> ();
		addition.cannon = new GameObject ("cannon").AddComponent<AudioSource> ();
		for (int i = 1; i <= 4; i++) {
			// GetField finds only public fields, so PlayerAddition needs public fields named
			// layout1 to layout4.
			typeof (PlayerAddition).GetField ("layout" + i).SetValue (addition, new GameObject ("layout" + i));
		}
		Players (addition);
	}

	//The game: Ship1 under a parent that moves sideways, under one that moves forward, with the camera spots riding along
	static void Game () {
		Transform ship = new GameObject ("Ship").transform;
		// Place takes world positions, and the parent chain starts at the origin, so these are
		// also the offsets.
		Transform side = Place ("ShipSide", 0, 0, 0, ship).transform;
		GameObject ship1 = Place ("Ship1", 0, 1, 0, side);
		ship1.AddComponent<Collider> ();
		// Ship1 sits at (0, 1, 0), so COM lies (0, 4, -1.75) from Ship1.
		Place ("COM", 0, 5, -1.75f, ship1.transform);
		ShipMovement movement = ship1.AddComponent<ShipMovement> ();
		// The camera spots hang from Ship rather than ShipSide, so they ride forward with it but
		// not sideways.
		movement.leftCam = Place ("leftCam", 15, 8, -12, ship);
		movement.midCam = Place ("midCam", 0, 8, -12, ship);
		movement.rightCam = Place ("rightCam", -15, 8, -12, ship);
		movement.Loss = new GameObject ("Loss");
		movement._camera = Place ("Main Camera", 0, 8, -12, ship);
		// Camera.main finds a camera only through this tag.
		movement._camera.tag = "MainCamera";
		movement._camera.AddComponent<Camera> ();
		movement._camera.AddComponent<CameraController> ().ship = ship1;
		ship1.AddComponent<DeathManager> ();
		Players (ship1.AddComponent<SpawnPlayers> ());
		new GameObject ("death noise").AddComponent<AudioSource> ();
		GameObject sea = new GameObject ("Sea") { tag = "Water" };
		sea.AddComponent<Collider> ();
		//A small flat grid
		Vector3[] grid = new Vector3[9];
		for (int i = 0; i < grid.Length; i++) {
			// A 3 by 3 grid 10 apart: i = 0 gives (-10, 0, -10), i = 4 gives (0, 0, 0), i = 8
			// gives (10, 0, 10).
			grid[i] = new Vector3 (i % 3 * 10 - 10, 0, i / 3 * 10 - 10);
		}
		sea.AddComponent<MeshFilter> ().mesh.vertices = grid;
		sea.AddComponent<WaveGenerator> ();
		GameObject rock = Place ("Rock", 0, 0, 60);
		rock.tag = "hazard";
		rock.AddComponent<Collider> ();
	}

	//The test scene: the patrolling camera and its nine nodes, the ripple, the moving cube and a main camera
	static void Test () {
		GameObject patrol = new GameObject ("NavMeshCam");
		patrol.AddComponent<NavMeshAgent> ();
		NavMeshCam navMeshCam = patrol.AddComponent<NavMeshCam> ();
		string[] nodes = { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine" };
		for (int i = 0; i < nodes.Length; i++) {
			// Nine nodes 40 degrees apart on a circle of radius 5 around the origin; node one is
			// at (0, 0, 5).
			float angle = i * 2 * MathF.PI / nodes.Length;
			typeof (NavMeshCam).GetField (nodes[i]).SetValue (navMeshCam, Place (nodes[i], 5 * MathF.Sin (angle), 0, 5 * MathF.Cos (angle)));
		}
		navMeshCam.target = navMeshCam.one.transform;
		GameObject camera = Place ("Main Camera", 0, 1, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		Place ("Ripple", 0, 0, 5).AddComponent<WavePropagator> ().speed = 1.01f;
		new GameObject ("Cube").AddComponent<TestMovement> ();
	}

	//The four player prefabs, inactive until instantiated, wired to the script's fields of their names
	static void Players (MonoBehaviour script) {
		foreach (string name in new[] { "RedPlayer", "BluePlayer", "GreenPlayer", "YellowPlayer" }) {
			GameObject player = new GameObject (name) { tag = name };
			player.AddComponent<PlayerMovement> ();
			player.AddComponent<Animator> ();
			player.AddComponent<Collider> ();
			// Inactive, so the engine sends them no messages and Find skips them; only their
			// clones take part.
			player.SetActive (false);
			// GetField finds only public fields, so the script needs a public field for each of
			// the four names.
			script.GetType ().GetField (name).SetValue (script, player);
		}
	}

	//A blank placeholder at a world position, under the parent
	static GameObject Place (string name, float x, float y, float z, Transform parent = null) {
		GameObject placeholder = new GameObject (name);
		placeholder.transform.position = new Vector3 (x, y, z);
		// The parent is set after the position, and SetParent keeps the world position, so the
		// given coordinates stay world ones.
		placeholder.transform.SetParent (parent);
		return placeholder;
	}
}
