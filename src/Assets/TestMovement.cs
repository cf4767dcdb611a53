using UnityEngine;

public class TestMovement : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		float movement = Input.GetAxis ("Horizontal") *Time.deltaTime;
		// Moves opposite to the Horizontal axis, at twice its rate per second.
		transform.Translate(new Vector3(1,0,0) * -movement * 2);
	}
}
