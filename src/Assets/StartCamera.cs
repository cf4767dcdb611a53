using UnityEngine;

//Camera that pans in start screen
public class StartCamera : MonoBehaviour
{

		//Main camera and the ship
    public Camera maincam;
    public GameObject ship;

    void Start()
    {
	}

		/// <summary>
		/// Lock on with ship, then move camera the right
		/// </summary>
    void Update()
    {
        maincam.transform.LookAt(ship.transform);
        // Translate is in the camera's own space after LookAt, so drifting right circles the ship.
        maincam.transform.Translate(Vector3.right * Time.deltaTime);
    }
}
