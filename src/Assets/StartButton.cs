using UnityEngine;
using UnityEngine.SceneManagement;

//Start Screen
public class StartButton : MonoBehaviour
{

    public string Scene;

    /// <summary>
    /// If players hits one of the start button, game starts
    /// </summary>
    //Simple start screen
    void Update()
    {
 		// Any of the four start buttons loads the scene named by Scene, which must be in the build
 		// settings.
 		if( Input.GetButtonDown("start_p1") || Input.GetButtonDown("start_p2") || Input.GetButtonDown("start_p3") || Input.GetButtonDown("start_p4"))
        {
            SceneManager.LoadScene(Scene);
        }
    }
}
