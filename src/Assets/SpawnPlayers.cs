using UnityEngine;

//Instead of players spawning in base and heading to ship, they spawn inside of the ship
public class SpawnPlayers : MonoBehaviour {

	//The parent creator and all player prefabs
	public Transform parent;
	public GameObject RedPlayer;
	public GameObject BluePlayer;
	public GameObject GreenPlayer;
	public GameObject YellowPlayer;

	//Which player is active
	private bool p1Active = PlayerAddition.p1Active;
	private bool p2Active = PlayerAddition.p2Active;
	private bool p3Active = PlayerAddition.p3Active;
	private bool p4Active = PlayerAddition.p4Active;

	/// <summary>
	/// Find ship then check which player is active then spawn them at specific spots
	/// </summary>
	void Start () {
		// Requires an object named Ship1. Players are parented to it so they ride with the ship.
		parent = GameObject.Find ("Ship1").transform;
		if (p1Active == true) {
			// Positions are in world space, and SetParent keeps them there by default.
			GameObject player1 = Instantiate (RedPlayer,new Vector3(-1.5f, 5.0f, -1.0f),Quaternion.identity);
			player1.transform.SetParent(parent);
		}
		if (p2Active == true) {
			GameObject player2 = Instantiate (BluePlayer,new Vector3(1.5f, 5.0f, -1.0f),Quaternion.identity);
			player2.transform.SetParent(parent);
		}
		if (p3Active == true) {
			GameObject player3 = Instantiate (GreenPlayer,new Vector3(-1.5f, 5.0f, -2.5f),Quaternion.identity);
			player3.transform.SetParent(parent);
		}
		if (p4Active == true) {
			GameObject player4 = Instantiate (YellowPlayer,new Vector3(1.5f, 5.0f, -2.5f),Quaternion.identity);
			player4.transform.SetParent(parent);
		}
	}

	void Update () {
	
	}
}
