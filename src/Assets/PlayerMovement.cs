/*
 * Runs on each spawned player. Every frame it works out the player's signed x offset from the
 * object named "COM" and adds a tenth of it to ShipMovement's shared weight. It then moves the
 * player with the input axes picked by its instance name and sets the animator trigger. When the
 * player enters a "Water" trigger, it plays the death sound, sets the matching DeathManager flag
 * and deactivates itself; DeathManager later counts down and reactivates it.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {

	public float speed = 10;

	//Find the center of the ship and the death noise
	public GameObject centerOfShip;
	public AudioSource death;

	//Find the distance from the center to the player
	float distanceFromCenter;

	//What do players do when spawned
	void Start () {
		// These are looked up by name when the player spawns. Update and OnTriggerEnter use them
		// without null checks.
		centerOfShip = GameObject.Find ("COM");
		death = GameObject.Find ("death noise").GetComponent<AudioSource>();
	}


	void Update () {
		//Find the distance from basecenter to the player
		distanceFromCenter = Mathf.Abs (centerOfShip.transform.position.x - transform.position.x);
		// A player to the right of centre gives negative weight. With the centre at x = 2 and the
		// player at x = 5, the offset is -3 and UpdateWeight gets -0.3.
		if (transform.position.x > centerOfShip.transform.position.x) {
			distanceFromCenter = -distanceFromCenter;
		}
		ShipMovement.UpdateWeight(distanceFromCenter/10);
		//Each Player's axis'
		if (transform.gameObject.name == "RedPlayer(Clone)") {
			// The vertical axis is negated onto z.
			Vector3 movement = new Vector3 (Input.GetAxis("h_p1"), 0.0f, -Input.GetAxis("v_p1"));
			transform.position += movement * speed * Time.deltaTime;
			if (movement != Vector3.zero) {
				GetComponent<Animator> ().SetTrigger ("IsMoving");
			} else {
				GetComponent<Animator> ().SetTrigger ("IsIdle");
			}
		} else if (transform.gameObject.name == "BluePlayer(Clone)") {
			Vector3 movement = new Vector3 (Input.GetAxis("h_p2"), 0.0f, -Input.GetAxis("v_p2"));
			transform.position += movement * speed * Time.deltaTime;
			if (movement != Vector3.zero) {
				GetComponent<Animator> ().SetTrigger ("IsMoving");
			} else {
				GetComponent<Animator> ().SetTrigger ("IsIdle");
			}
		
		} else if (transform.gameObject.name == "GreenPlayer(Clone)") {
			Vector3 movement = new Vector3 (Input.GetAxis("h_p3"), 0.0f, -Input.GetAxis("v_p3"));
			transform.position += movement * speed * Time.deltaTime;
			if (movement != Vector3.zero) {
				GetComponent<Animator> ().SetTrigger ("IsMoving");
			} else {
				GetComponent<Animator> ().SetTrigger ("IsIdle");
			}

		} else if (transform.gameObject.name == "YellowPlayer(Clone)") {
			Vector3 movement = new Vector3 (Input.GetAxis("h_p4"), 0.0f, -Input.GetAxis("v_p4"));
			transform.position += movement * speed * Time.deltaTime;
			if (movement != Vector3.zero) {
				GetComponent<Animator> ().SetTrigger ("IsMoving");
			} else {
				GetComponent<Animator> ().SetTrigger ("IsIdle");
			}
		}
			
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Water")
		{
			death.Play ();
			if (gameObject.name == "RedPlayer(Clone)") {
				// Deactivating also stops this script's Update, so the player adds no weight while
				// dead.
				DeathManager.player1dead = true;
				gameObject.SetActive (false);
			}
			if (gameObject.name == "BluePlayer(Clone)") {
				DeathManager.player2dead = true;
				gameObject.SetActive (false);
			}
			if (gameObject.name == "GreenPlayer(Clone)") {
				DeathManager.player3dead = true;
				gameObject.SetActive (false);
			}
			if (gameObject.name == "YellowPlayer(Clone)") {
				DeathManager.player4dead = true;
				gameObject.SetActive (false);
			}
		}
	}
}
