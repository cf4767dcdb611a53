using UnityEngine;
using UnityEngine.AI;

public class NavMeshCam : MonoBehaviour {
	public Transform target;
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
		if (transform.position.x == one.transform.position.x) {
			if (transform.position.z == one.transform.position.z) {
				agent.SetDestination (two.transform.position);
			}	
		}
		if (transform.position.x == two.transform.position.x) {
			if (transform.position.z == two.transform.position.z) {
				agent.SetDestination (three.transform.position);
			}	
		}
		if (transform.position.x == three.transform.position.x) {
			if (transform.position.z == three.transform.position.z) {
				agent.SetDestination (four.transform.position);
			}	
		}
		if (transform.position.x == four.transform.position.x) {
			if (transform.position.z == four.transform.position.z) {
				agent.SetDestination (five.transform.position);
			}	
		}
		if (transform.position.x == five.transform.position.x) {
			if (transform.position.z == five.transform.position.z) {
				agent.SetDestination (six.transform.position);
			}	
		}if (transform.position.x == six.transform.position.x) {
			if (transform.position.z == six.transform.position.z) {
				agent.SetDestination (seven.transform.position);
			}	
		}
		if (transform.position.x == seven.transform.position.x) {
			if (transform.position.z == seven.transform.position.z) {
				agent.SetDestination (eight.transform.position);
			}	
		}
		if (transform.position.x == eight.transform.position.x) {
			if (transform.position.z == eight.transform.position.z) {
				agent.SetDestination (nine.transform.position);
			}	
		}
		if (transform.position.x == nine.transform.position.x) {
			if (transform.position.z == nine.transform.position.z) {
				agent.SetDestination (one.transform.position);
			}	
		}
	}
}
