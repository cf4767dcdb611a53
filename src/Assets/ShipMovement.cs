/*
 * Tilts and steers the ship. Each FixedUpdate while alive, it rotates this transform about z by
 * the weight that players have added since the last step. It moves the grandparent forward, shifts
 * the parent sideways according to the tilt, clamps the parent's x, and eases the main camera.
 * Hitting a "hazard" trigger clears alive. From then on, the parent sinks to y = -6 and the loss
 * screen is shown.
 */
using UnityEngine;

public class ShipMovement : MonoBehaviour {
	float speed = 4.0f;
	float minRotation = -25.0f;
	float maxRotation = 25.0f;
	float sidewaysSpeed = 10.0f;
	public float sidePosLimit = 15.0f;
	/// <summary>
	/// Static, so all ship instances share it.
	/// </summary>
	static float totalWeight;
	float rotationZ;
	float sidewaysMovement;

	//Camera 
	public GameObject leftCam;
	public GameObject midCam;
	public GameObject rightCam;

	bool alive;

	//Death screen
	public GameObject Loss;

	//Main Camera
	public GameObject _camera;

	void Start () {

		rotationZ = 0;
		sidewaysMovement = 0;
		alive = true;
		Loss.SetActive (false);
		}
	
	void FixedUpdate () {
		if (alive) {
			rotateShip ();
			moveShip ();
			moveCamera ();
		} 
		else {
			if (transform.parent.transform.position.y > -6.0f) {
				transform.parent.transform.Translate (Vector3.down * Time.deltaTime * 2);
			}
			Loss.SetActive (true);
		}
	}

	public static void UpdateWeight(float weight)
	{
		totalWeight += weight ;
		// Contributions of 3.0 and then 1.5 sum to 4.5, which is clamped to 4.
		totalWeight = Mathf.Clamp (totalWeight, -4, 4);
	}

	//Ship goes forward and doesn't go off the sides
	void moveShip() {
		transform.parent.parent.transform.Translate (Vector3.forward * Time.deltaTime * speed);
		// localRotation.z is the quaternion component, not degrees. A 25° tilt gives sin(12.5°) ≈
		// 0.216.
		sidewaysMovement = transform.localRotation.z * Time.deltaTime;
		transform.parent.transform.Translate(new Vector3(-sidewaysMovement * sidewaysSpeed, 0, 0));

		Vector3 pos = transform.parent.position;
		pos.x = Mathf.Clamp(pos.x, -sidePosLimit, sidePosLimit);
		transform.parent.transform.position = pos;
	}

	//Rotate the ship depending on the total weight
	void rotateShip() {
		// With totalWeight 2, speed 4 and a 0.02 step, the ship turns 0.16 degrees.
		rotationZ += speed * Time.deltaTime * totalWeight;
		//The players weigh in anew for each step
		totalWeight = 0;
		rotationZ = Mathf.Clamp (rotationZ, minRotation, maxRotation);
		transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, transform.localEulerAngles.y, rotationZ);
	}

	//Moving the camera depending on where the ship is
	void moveCamera(){
		// At or beyond the side limit, the camera drifts toward the opposite side's view at 2
		// units per second.
		if (transform.parent.transform.position.x >= sidePosLimit) {
			_camera.transform.position = Vector3.MoveTowards (_camera.transform.position, leftCam.transform.position, 2 * Time.deltaTime);
		} else if (transform.parent.transform.position.x <= -sidePosLimit) {
			_camera.transform.position = Vector3.MoveTowards (_camera.transform.position, rightCam.transform.position, 2 * Time.deltaTime);
		} else {
			_camera.transform.position = Vector3.MoveTowards (_camera.transform.position, midCam.transform.position, 2 * Time.deltaTime);

		}
	}

	//When the ship hits a hazard
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "hazard") {
			Debug.Log ("Hit");
			alive = false;
		}
	}
}
