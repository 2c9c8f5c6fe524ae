/*
 * Hides every object tagged hidden_diamonds at start and shows them again once another script sets
 * hidediamonds to 1. When more than six diamond hits have been counted, it removes the rail and
 * hands the player back to physics. It then turns rail grinding on for about a hundred steps.
 */
using UnityEngine;

public class hiddengameobjects : MonoBehaviour {

    public GameObject[] gameObjectArray;
    public GameObject rail;
    public GameObject dude;
    int x = 0;
    // Use this for initialization
    void Start () {

        gameObjectArray = GameObject.FindGameObjectsWithTag("hidden_diamonds");
        foreach (GameObject g in gameObjectArray)
        {
            g.SetActive(false);
        }
    }
	
	void FixedUpdate () {

		if(GlobalVariable.hidediamonds == 1)
        {
            foreach (GameObject g in gameObjectArray)
            {
                g.SetActive(true);
            }
            GlobalVariable.hidediamonds = 2;
        }

        if(GlobalVariable.diamondcounter > 6)
        {
            rail.SetActive(false);
            dude.GetComponent<Rigidbody>().isKinematic = false;
            GlobalVariable.enablerailgrind = 1;
            // Resetting the counter to -4 means eleven more counted hits are needed before this
            // fires again.
            GlobalVariable.diamondcounter = -4;
            x = 0;
        }

        if(GlobalVariable.enablerailgrind == 1)
        {
            if(x > 100)
            {
                GlobalVariable.enablerailgrind = 0;
            }
            x++;
        }
	}
}
