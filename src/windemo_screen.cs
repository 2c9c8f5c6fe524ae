/*
 * Shows the win screen for 365 physics steps, then loads the restart screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class windemo_screen : MonoBehaviour {

    int x = 0;
    // Use this for initialization
    void Start () {
		
	}
	
	void FixedUpdate () {

        x++;

		if(x > 365)
        {
            SceneManager.LoadScene("Restart Screen");
        }
	}
}
