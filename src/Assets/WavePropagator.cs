using UnityEngine;

public class WavePropagator : MonoBehaviour {
	Transform wavePropogator;
	public float speed;
	//A ripple that a click spawned only grows
	bool spawned;
	// Use this for initialization
	void Start () {
		wavePropogator = GetComponent<Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Only the original object spawns ripples; clones are flagged spawned.
		if(!spawned && Input.GetButtonDown("Fire1")){
			Vector3 position;
			position = Input.mousePosition;
			// A depth of 19.3 from the camera sets how far into the scene the ripple appears.
			position.z = 19.3f;
			Vector3 v = Camera.main.ScreenToWorldPoint(position);
			Instantiate (wavePropogator, v, Quaternion.identity).GetComponent<WavePropagator> ().spawned = true;
		}

		Vector3 scale = this.GetComponent<Transform> ().localScale;
		// Scale is multiplied each frame, so it grows exponentially when speed exceeds 1 and
		// shrinks below 1.
		this.GetComponent<Transform> ().localScale = new Vector3 (scale.x * speed, scale.y * speed, scale.z * speed);
	}
}
