using UnityEngine;

public class CameraController : MonoBehaviour {
	public GameObject ship;

	void Start(){
	}

	/// <summary>
	/// Requires ship to be assigned; the camera re-aims at it every frame.
	/// </summary>
	void Update () {
		//Look at the ship
		gameObject.transform.LookAt(ship.transform.position);
	}
}
