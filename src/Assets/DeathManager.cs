using UnityEngine;

/// <summary>
/// Counts down a respawn delay for each dead player, then brings that player back above this
/// object.
/// </summary>
public class DeathManager : MonoBehaviour {
	//Spawn Timers for each player
	public  int spawnTimer1;
	public  int spawnTimer2;
	public int spawnTimer3;
	public int spawnTimer4;

	//How long a player stays dead for, in frames
	public int spawnDelay = 120;

	//Each player variable
	public  GameObject player1;
	GameObject player2;
	GameObject player3;
	GameObject player4;

	//Each player's death status bool
	public static bool player1dead = false;
	public static bool player2dead = false;
	public static bool player3dead = false;
	public static bool player4dead = false;
	void Start () {
		//Spawn timers start at spawn Delay
		spawnTimer1 = spawnDelay;
		spawnTimer2 = spawnDelay;
		spawnTimer3 = spawnDelay;
		spawnTimer4 = spawnDelay;
		//Find the players
		player1 = GameObject.FindGameObjectWithTag ("RedPlayer");
		player2 = GameObject.FindGameObjectWithTag ("BluePlayer");
		player3 = GameObject.FindGameObjectWithTag ("GreenPlayer");
		player4 = GameObject.FindGameObjectWithTag ("YellowPlayer");
	}
	

	/// <summary>
	/// Players may not exist yet when Start runs, so the lookup retries each frame. A reference is
	/// kept once found because a deactivated player cannot be found by tag.
	/// </summary>
	void Update () {
		//Find each player that is not found yet
		if (player1 == null) {
			player1 = GameObject.FindGameObjectWithTag ("RedPlayer");
		}
		if (player2 == null) {
			player2 = GameObject.FindGameObjectWithTag ("BluePlayer");
		}
		if (player3 == null) {
			player3 = GameObject.FindGameObjectWithTag ("GreenPlayer");
		}
		if (player4 == null) {
			player4 = GameObject.FindGameObjectWithTag ("YellowPlayer");
		}

		//If player one is dead
		if (player1dead == true) {
			//If there is still time remaining
			if (spawnTimer1 > 0) {
				// The countdown runs once per Update, so the real wait depends on frame rate.
				spawnTimer1--;
			//if there is no time left, set to alive and activate then move the position
			}else {
				player1dead = false;
				// With a delay of 120 the player revives on the 121st frame after being flagged.
				// The timer is reset so the next death waits the full delay again.
				spawnTimer1 = spawnDelay;
				player1.SetActive (true);
				// Respawns 10 units up, at this object's x and one unit lower on z.
				player1.transform.position = new Vector3 (gameObject.transform.position.x, 10, -1 + gameObject.transform.position.z);
			}
		}

		//If player two is dead
		if (player2dead == true) {
			//If there is still time remaining
			if (spawnTimer2 > 0) {
				spawnTimer2--;
				//if there is no time left, set to alive and activate then move the position
			}else {
				player2dead = false;
				spawnTimer2 = spawnDelay;
				player2.SetActive (true);
				player2.transform.position = new Vector3 (gameObject.transform.position.x, 10, -1 + gameObject.transform.position.z);
			}
		}//If player three is dead
		if (player3dead == true) {
			//if there is still time
			if (spawnTimer3 > 0) {
				spawnTimer3--;
				//if there is no time left, set to alive and activate then move the position
			}else {
				player3dead = false;
				spawnTimer3 = spawnDelay;
				player3.SetActive (true);
				player3.transform.position = new Vector3 (gameObject.transform.position.x, 10, -1 + gameObject.transform.position.z);
			}
		}//If player 4 is dead
		if (player4dead == true) {
			//If there is still time
			if (spawnTimer4 > 0) {
				spawnTimer4--;
				//if there is no time left, set to alive and activate then move the position
			}else {
				player4dead = false;
				spawnTimer4 = spawnDelay;
				player4.SetActive (true);
				player4.transform.position = new Vector3 (gameObject.transform.position.x, 10, -1 + gameObject.transform.position.z);
			}
		}
	}
}
