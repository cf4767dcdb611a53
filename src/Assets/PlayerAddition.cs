using UnityEngine;

//Minigame where the players add theirselves to the war
public class PlayerAddition : MonoBehaviour {

	//Player prefabs to be instantiated
	public GameObject RedPlayer;
	public GameObject BluePlayer;
	public GameObject GreenPlayer;
	public GameObject YellowPlayer;

	//Where to put the player to the ship
	public GameObject layout1;
	public GameObject layout2;
	public GameObject layout3;
	public GameObject layout4;

	//how many active players
	private int activePlayers;

	//Is the player already active. If already true, don't do anything if player hits button again
	public static bool p1Active;
	public static bool p2Active;
	public static bool p3Active;
	public static bool p4Active;

	//Hit action buttons
	bool p1A;
	bool p2A;
	bool p3A;
	bool p4A;

	//Variables to save the player prefabs
	GameObject first;
	GameObject second;
	GameObject third;
	GameObject fourth;

	//Check if a player has been placed
	bool placed1;
	bool placed2;
	bool placed3;
	bool placed4;

	//Cannon firing noise
	public AudioSource cannon;

	/// <summary>
	/// Sets all players to false
	/// </summary>
	/// 
	void Start () {
		activePlayers = 0;
		ResetLayout ();
		// These statics outlive this scene and are read later by SpawnPlayers, so they must be
		// cleared here.
		p1Active = false;
		p2Active = false;
		p3Active = false;
		p4Active = false;

	}

	/// <summary>
	/// If player hits action
	/// </summary>
	void Update () {
		Debug.Log (Input.GetButtonDown ("a_p3"));
			p1A = Input.GetButtonDown ("a_p1");
		p2A = Input.GetButtonDown ("a_p2");
		p3A = Input.GetButtonDown ("a_p3");
		p4A = Input.GetButtonDown ("a_p4");
			//UI Display
		Debug.Log (activePlayers);
		// The || short-circuits, so only the first not-yet-active player in 1 to 4 order who
		// pressed is registered this frame. A second player pressing in the same frame is lost,
		// since GetButtonDown is true for that frame only.
		if (activePlayers == 0 && (Check(ref p1Active,p1A) || Check(ref p2Active,p2A) || Check(ref p3Active,p3A) || Check(ref p4Active,p4A))) {
			cannon.Play ();
			// activePlayers counts the filled seats and selects which layout and positions apply.
			// Each branch raises it by exactly one.
			activePlayers = 1;
			ResetLayout ();
			layout1.SetActive (true);
			// Instantiate Player on Ship
			if (p1Active) {
				first = Instantiate (RedPlayer,new Vector3(2.62f, 2.7f, 17.34f),Quaternion.identity);
				placed1 = true;
				}
			
				
				
			
			
			if (p2Active) {
				first = Instantiate (BluePlayer,new Vector3(2.62f, 2.7f, 17.34f),Quaternion.identity);
				placed2 = true;
			}
			
			
			
			if (p3Active) {
				first = Instantiate (GreenPlayer,new Vector3(2.62f, 2.7f, 17.34f),Quaternion.identity);
				placed3 = true;
			}
				
			
			
			
			if (p4Active) {
				first = Instantiate (YellowPlayer,new Vector3(2.62f, 2.7f, 17.34f),Quaternion.identity);
				placed4 = true;
			}
				
				
				
			} 

			
			//More UI Display
		else if (activePlayers == 1 && (Check(ref p1Active,p1A) || Check(ref p2Active,p2A) || Check(ref p3Active,p3A) || Check(ref p4Active,p4A))) {
			cannon.Play ();
			activePlayers = 2;
			ResetLayout ();
			layout2.SetActive (true);
			// Earlier players shift to higher x and the newcomer takes the lowest-x seat: 3.56 and
			// 1.61 here, then 4.64/2.6/0.54, then 5.23/3.57/1.73/0.09.
			first.transform.position = new Vector3 (3.56f, 2.7f, 17.34f);
				
			
			// The placed flags skip players already on the ship, so only the one who just joined
			// is instantiated.
			if (p1Active && placed1 == false) {
				second = Instantiate (RedPlayer,new Vector3(1.61f, 2.7f, 17.38f),Quaternion.identity);
				placed1 = true;
			}
			
			
			if (p2Active && placed2 == false) {
				second = Instantiate (BluePlayer,new Vector3(1.61f, 2.7f, 17.38f),Quaternion.identity);
				placed2 = true;
			}
			
			
			if (p3Active && placed3 == false) {
				second = Instantiate (GreenPlayer,new Vector3(1.61f, 2.7f, 17.38f),Quaternion.identity);
				placed3 = true;
			}
			if (p4Active && placed4 == false) {
				second = Instantiate (YellowPlayer,new Vector3(1.61f, 2.7f, 17.38f),Quaternion.identity);
				placed4 = true;
			}
			
			

			
			
			//More UI Display
		} else if (activePlayers == 2 && (Check(ref p1Active,p1A) || Check(ref p2Active,p2A) || Check(ref p3Active,p3A) || Check(ref p4Active,p4A))) {
			cannon.Play ();
			activePlayers = 3;
			ResetLayout ();
			layout3.SetActive (true);
			first.transform.position = new Vector3 (4.64f, 2.7f, 17.75f);
			second.transform.position = new Vector3 (2.6f, 2.7f, 17.38f);
				
			
			
			if (p1Active && !placed1) {
				third = Instantiate (RedPlayer,new Vector3(.54f, 2.7f, 17.69f),Quaternion.identity);
				placed1 = true;
			}
					
					
			if (p2Active && !placed2) {
				third = Instantiate (BluePlayer,new Vector3(.54f, 2.7f, 17.69f),Quaternion.identity);
				placed2 = true;
			}
					
					
			if (p3Active && !placed3) {
				third = Instantiate (GreenPlayer,new Vector3(.54f, 2.7f, 17.69f),Quaternion.identity);
				placed3 = true;
			}
					
					
			if (p4Active && !placed4) {
				third = Instantiate (YellowPlayer,new Vector3(.54f, 2.7f, 17.69f),Quaternion.identity);
				placed4 = true;
			}
					
					
			
			
			//Last UI Display
		}else if (activePlayers == 3 && (Check(ref p1Active,p1A) || Check(ref p2Active,p2A) || Check(ref p3Active,p3A) || Check(ref p4Active,p4A))) {
			cannon.Play ();
				activePlayers = 4;
				ResetLayout ();
				layout4.SetActive (true);
				first.transform.position = new Vector3 (5.23f, 2.7f, 17.69f);
				second.transform.position = new Vector3 (3.57f, 2.7f, 17.38f);
				third.transform.position = new Vector3 (1.73f, 2.7f, 17.38f);
				
				
			if (p1Active && !placed1) {
					fourth = Instantiate (RedPlayer, new Vector3 (.09f, 2.7f, 17.81f), Quaternion.identity);
				placed1 = true;
					}
					
					
			if (p2Active && !placed2) {
					fourth = Instantiate (BluePlayer, new Vector3 (.09f, 2.7f, 17.81f), Quaternion.identity);
				placed2 = true;
					}
					
					
			if (p3Active && !placed3) {
					fourth = Instantiate (GreenPlayer, new Vector3 (.09f, 2.7f, 17.81f), Quaternion.identity);
				placed3 = true;
					}
					
					
			if (p4Active && !placed4) {
					fourth = Instantiate (YellowPlayer, new Vector3 (.09f, 2.7f, 17.81f), Quaternion.identity);
				placed4 = true;
					}
					
					
				
			}      
			




	}

	//Turn off the display screen
	void ResetLayout(){
		layout1.SetActive (false);
		layout2.SetActive (false);
		layout3.SetActive (false);
		layout4.SetActive (false);

	}

	//Check if a player hits the action key and is not already in the war
	bool Check(ref bool active, bool A){
		if (!active) {
			if (A) {
				active = true;
				return true;
			}
		}
		return false;
	}
}
