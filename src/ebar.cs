/*
 * Destroys the object tagged music when the scene starts, then waits 300 physics steps before
 * loading the restart screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ebar : MonoBehaviour {

    int x = 0;

    // Use this for initialization
    void Start() {

        Destroy(GameObject.FindGameObjectWithTag("music"));

    }

    void FixedUpdate() {

        x++;

        if(x > 300)
        {
            SceneManager.LoadScene("Restart Screen");
        }
    }
}
