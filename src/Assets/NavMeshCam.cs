/*
 * Drives a NavMeshAgent around a closed loop of nine node objects. Start sends the agent to
 * target. After that, each frame checks the object's x and z against every node: whenever both lie
 * within 0.1 of a node, the agent is sent on to the next node, and nine leads back to one.
 */
using UnityEngine;
using UnityEngine.AI;

public class NavMeshCam : MonoBehaviour {
	/// <summary>
	/// Only the first destination. The node chain starts once the agent comes within 0.1 of some
	/// node, so if target is away from every node the agent stays at target.
	/// </summary>
	public Transform target;
	/// <summary>
	/// Fetched in Start from this GameObject. Update uses it without a check.
	/// </summary>
	NavMeshAgent agent;

	//Node variables
	public GameObject one;
	public GameObject two;
	public GameObject three;
	public GameObject four;
	public GameObject five;
	public GameObject six;
	public GameObject seven;
	public GameObject eight;
	public GameObject nine;

	// Use this for initialization
	void Start () {
		//Get the navmeshagent
		agent = GetComponent<NavMeshAgent> ();
		//set first destination
		agent.SetDestination (target.position);
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (agent.destination);
		Debug.Log (one.transform.position);
		// Height is ignored, since only x and z are compared, each with a 0.1 tolerance. A node at
		// (5, 0, 3) matches the object at (5.05, 2, 2.93).
		if (Mathf.Abs (transform.position.x - one.transform.position.x) < 0.1f) {
			if (Mathf.Abs (transform.position.z - one.transform.position.z) < 0.1f) {
				// This runs every frame while the object stays at the node, so the same
				// destination is set again each time.
				agent.SetDestination (two.transform.position);
			}	
		}
		if (Mathf.Abs (transform.position.x - two.transform.position.x) < 0.1f) {
			if (Mathf.Abs (transform.position.z - two.transform.position.z) < 0.1f) {
				agent.SetDestination (three.transform.position);
			}	
		}
		if (Mathf.Abs (transform.position.x - three.transform.position.x) < 0.1f) {
			if (Mathf.Abs (transform.position.z - three.transform.position.z) < 0.1f) {
				agent.SetDestination (four.transform.position);
			}	
		}
		if (Mathf.Abs (transform.position.x - four.transform.position.x) < 0.1f) {
			if (Mathf.Abs (transform.position.z - four.transform.position.z) < 0.1f) {
				agent.SetDestination (five.transform.position);
			}	
		}
		if (Mathf.Abs (transform.position.x - five.transform.position.x) < 0.1f) {
			if (Mathf.Abs (transform.position.z - five.transform.position.z) < 0.1f) {
				agent.SetDestination (six.transform.position);
			}	
		}if (Mathf.Abs (transform.position.x - six.transform.position.x) < 0.1f) {
			if (Mathf.Abs (transform.position.z - six.transform.position.z) < 0.1f) {
				agent.SetDestination (seven.transform.position);
			}	
		}
		if (Mathf.Abs (transform.position.x - seven.transform.position.x) < 0.1f) {
			if (Mathf.Abs (transform.position.z - seven.transform.position.z) < 0.1f) {
				agent.SetDestination (eight.transform.position);
			}	
		}
		if (Mathf.Abs (transform.position.x - eight.transform.position.x) < 0.1f) {
			if (Mathf.Abs (transform.position.z - eight.transform.position.z) < 0.1f) {
				agent.SetDestination (nine.transform.position);
			}	
		}
		// The checks are separate ifs, not else-ifs. If two nodes lie within 0.1 of each other,
		// the later check's destination wins that frame.
		if (Mathf.Abs (transform.position.x - nine.transform.position.x) < 0.1f) {
			if (Mathf.Abs (transform.position.z - nine.transform.position.z) < 0.1f) {
				agent.SetDestination (one.transform.position);
			}	
		}
	}
}
