using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

//Static fields of the scripts stay between scenes, as in Unity, so the tests run one at a time
[assembly: CollectionBehavior (DisableTestParallelization = true)]

//Each job through the example's scenes and the console's own lines, one frame a line, with the console read back
public class JobTests {
	readonly StringWriter console = new StringWriter ();

	public JobTests () {
		// xUnit makes a new instance for each test, so each test reads only its own console
		// output.
		Console.SetOut (console);
	}

	//Opens the scene with the axes that the tests set at rest
	static void Open (string scene) {
		// Input's axes are static and outlive a test, so a value set in one would carry into the
		// next.
		Engine.Axis ("h_p1", 0);
		Engine.Axis ("Horizontal", 0);
		Scenes.Open (scene);
	}

	static void Run (string line, int frames = 1) {
		for (int i = 0; i < frames; i++) {
			Program.Step (line);
		}
	}

	//The Game scene, after these lines on the start screen, with the players spawned and started
	static void Play (params string[] joins) {
		Open ("Start");
		foreach (string join in joins) {
			Run (join);
		}
		Run ("start_p1");
		// The first frame sends Start to the new scene's objects, which spawn the players; those
		// clones join the scene after the frame's snapshot, so they get Start only in the second.
		Run ("", 2);
	}

	static Transform Find (string name) {
		return GameObject.Find (name).transform;
	}

	//1 when the object's forward points exactly at the target
	static float Facing (Transform from, Vector3 target) {
		Vector3 forward = from.localRotation * Vector3.forward, d = target - from.position;
		// The rotated forward has length 1, so this is the cosine of the angle to the target.
		return (forward.x * d.x + forward.y * d.y + forward.z * d.z) / Vector3.Distance (target, from.position);
	}

	[Fact]
	public void TheStartScreenPansAroundTheMenuShipUntilAStartButtonLoadsTheGame () {
		Open ("Start");
		Transform camera = Find ("Main Camera");
		Run ("", 50);
		Assert.InRange (camera.position.x, 3.5f, 3.7f);
		Assert.InRange (Facing (camera, Find ("Ship").position), 0.9999f, 1);
		Assert.Null (GameObject.Find ("Ship1"));
		Run ("start_p4");
		Assert.NotNull (GameObject.Find ("Ship1"));
	}

	[Fact]
	public void EachPlayerJoinsOnceWithOnlyTheLayoutForTheNewCount () {
		Open ("Start");
		Run ("a_p1");
		Assert.Contains ("cannon plays", console.ToString ());
		Assert.NotNull (GameObject.Find ("layout1"));
		Assert.Equal ("(2.6, 2.7, 17.3)", Find ("RedPlayer(Clone)").position.ToString ());
		Run ("a_p3");
		Assert.Null (GameObject.Find ("layout1"));
		Assert.NotNull (GameObject.Find ("layout2"));
		Assert.Equal ("(3.6, 2.7, 17.3)", Find ("RedPlayer(Clone)").position.ToString ());
		Assert.Equal ("(1.6, 2.7, 17.4)", Find ("GreenPlayer(Clone)").position.ToString ());
		//A second press from a player already in changes nothing
		console.GetStringBuilder ().Clear ();
		Run ("a_p1");
		Assert.DoesNotContain ("plays", console.ToString ());
		Assert.NotNull (GameObject.Find ("layout2"));
		Assert.Equal (1, Engine.scene.Count (g => g.name == "RedPlayer(Clone)"));
	}

	[Fact]
	public void TheGameSpawnsOnlyTheJoinedPlayersOnShip1 () {
		Play ("a_p1", "a_p3");
		Transform ship1 = Find ("Ship1");
		Assert.Same (ship1, Find ("RedPlayer(Clone)").parent);
		Assert.Same (ship1, Find ("GreenPlayer(Clone)").parent);
		Assert.Equal ("(-1.5, 4.0, -2.5)", (Find ("GreenPlayer(Clone)").position - ship1.position).ToString ());
		Assert.Null (GameObject.Find ("BluePlayer(Clone)"));
		Assert.Null (GameObject.Find ("YellowPlayer(Clone)"));
	}

	[Fact]
	public void AxesWalkThePlayerAndWhereItStandsTiltsTheShip () {
		Play ("a_p1");
		Transform red = Find ("RedPlayer(Clone)"), ship1 = Find ("Ship1");
		//1.5 left of COM the ship leans 0.6 degrees a second
		Run ("", 100);
		Assert.Equal (1.22, ship1.localEulerAngles.z, 2);
		float x = red.position.x - ship1.position.x;
		Run ("h_p1=1");
		// 0.2 in one frame of 0.02 seconds is 10 units a second.
		Assert.Equal (x + 0.2f, red.position.x - ship1.position.x, 4);
		Assert.Equal ("IsMoving", red.GetComponent<Animator> ().trigger);
		//Over to the other side of COM
		Run ("h_p1=1", 39);
		Run ("h_p1=0");
		Assert.Equal ("IsIdle", red.GetComponent<Animator> ().trigger);
		Run ("", 300);
		Assert.True (ship1.localEulerAngles.z < 0);
	}

	[Fact]
	public void TheShipSailsTiltingAndDriftingNoFurtherThanItsLimits () {
		Play ("a_p1");
		Transform ship = Find ("Ship"), side = Find ("ShipSide"), camera = Find ("Main Camera");
		//Out to the ship's left side, where the ship leans its most
		Run ("h_p1=-1", 40);
		Run ("h_p1=0", 560);
		Assert.InRange (ship.position.z, 47, 49);
		Assert.Equal (25, Find ("Ship1").localEulerAngles.z);
		Assert.Equal (-15, side.position.x);
		//At the side limit the camera heads for rightCam
		Assert.True (camera.position.x < -1);
	}

	[Fact]
	public void HittingTheRockStopsTheShipSinksItAndShowsLoss () {
		Play ();
		Transform ship = Find ("Ship"), side = Find ("ShipSide");
		float z = ship.position.z;
		//Only a hazard stops it
		Run ("Ship1>Sea");
		// The Sea has a collider, so the contact is delivered; the ship keeps going because the
		// Sea is not tagged hazard.
		Assert.True (ship.position.z > z);
		Assert.Null (GameObject.Find ("Loss"));
		Run ("Ship1>Rock");
		z = ship.position.z;
		Run ("", 200);
		Assert.Contains ("Hit", console.ToString ());
		Assert.Equal (z, ship.position.z);
		Assert.InRange (side.position.y, -6.05f, -6);
		Assert.NotNull (GameObject.Find ("Loss"));
	}

	[Fact]
	public void ADrownedPlayerComesBackAboveTheShipAfterTheSpawnDelay () {
		Play ("a_p1");
		Run ("RedPlayer(Clone)>Sea");
		Assert.Contains ("death noise plays", console.ToString ());
		Assert.True (DeathManager.player1dead);
		Assert.Null (GameObject.Find ("RedPlayer(Clone)"));
		// The respawn lands on the 120th frame, 2.4 seconds at 0.02 a frame.
		Run ("", 119);
		Assert.Null (GameObject.Find ("RedPlayer(Clone)"));
		Run ("");
		Assert.False (DeathManager.player1dead);
		Vector3 ship1 = Find ("Ship1").position;
		Assert.Equal (new Vector3 (ship1.x, 10, ship1.z - 1).ToString (), Find ("RedPlayer(Clone)").position.ToString ());
		//Without red, blue comes back too
		Play ("a_p2");
		Run ("BluePlayer(Clone)>Sea");
		Run ("", 120);
		Assert.NotNull (GameObject.Find ("BluePlayer(Clone)"));
	}

	[Fact]
	public void TheGameCameraKeepsLookingAtTheShip () {
		Play ();
		Run ("", 100);
		Assert.InRange (Facing (Find ("Main Camera"), Find ("Ship1").position), 0.9999f, 1);
	}

	[Fact]
	public void TheSeaRisesAndFallsAsSineWavesOverTime () {
		Play ();
		// Read before the frame, since Time.time advances only at the end of the frame, after
		// Update has used it.
		float time = Time.time;
		Run ("");
		Vector3[] vertices = GameObject.Find ("Sea").GetComponent<MeshFilter> ().mesh.vertices;
		//The grid's corners, (-10, 0, -10) and (10, 0, 10)
		Assert.Equal (MathF.Sin (time - 20), vertices[0].y, 4);
		Assert.Equal (MathF.Sin (time + 20), vertices[8].y, 4);
	}

	[Fact]
	public void TheAgentPatrolsFromNodeOneToNineAndBackToOne () {
		Open ("Test");
		NavMeshAgent agent = GameObject.Find ("NavMeshCam").GetComponent<NavMeshAgent> ();
		List<Vector3> destinations = new List<Vector3> ();
		// 540 frames are 10.8 seconds; a destination is recorded only when it changes.
		for (int frame = 0; frame < 540; frame++) {
			Run ("");
			if (destinations.Count == 0 || destinations[^1] != agent.destination) {
				destinations.Add (agent.destination);
			}
		}
		// After nine the patrol goes back to one and carries on.
		string[] nodes = { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "one", "two" };
		Assert.Equal (nodes.Select (n => Find (n).position), destinations);
	}

	[Fact]
	public void Fire1PutsOneRippleUnderTheMouseAndEveryRippleGrows () {
		Open ("Test");
		// (1440, 810) is three quarters across and three quarters up the stub's 1920 by 1080
		// screen.
		Run ("mouse=1440,810 Fire1");
		Transform ripple = Find ("Ripple(Clone)");
		Assert.Equal ("(9.9, 6.6, 9.3)", ripple.position.ToString ());
		float scale = ripple.localScale.x;
		Run ("");
		// The growth of 1.01 a frame matches the speed the Test scene gives the Ripple.
		Assert.Equal (scale * 1.01f, ripple.localScale.x, 5);
		Assert.Equal (1, Engine.scene.Count (g => g.name == "Ripple(Clone)"));
		//Only the first ripple spawns on a later click
		Run ("Fire1");
		// StartsWith also counts the clone of the clone, named Ripple(Clone)(Clone).
		Assert.Equal (2, Engine.scene.Count (g => g.name.StartsWith ("Ripple(Clone)")));
	}

	[Fact]
	public void HorizontalMovesTheCubeTheOtherWayAtTwiceItsValueASecond () {
		Open ("Test");
		Run ("Horizontal=0.5", 50);
		// 50 frames are 1 second, so 0.5 gives -1.
		Assert.Equal (-1, Find ("Cube").position.x, 4);
	}
}
