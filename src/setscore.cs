/*
 * Shows the shared score every frame and outlines it while the outline timer set by pickups runs.
 * The timer drops by one per frame. At zero or below, the outline is switched off and the flag
 * cleared.
 */
using UnityEngine;
using UnityEngine.UI;

public class setscore : MonoBehaviour {

    public Text text;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        text.text = "" + GlobalVariable.score;

        GlobalVariable.enabletextoutlinetimer = GlobalVariable.enabletextoutlinetimer - 1;
		if(GlobalVariable.enabletextoutlinetimer <= 0)
        {
            GlobalVariable.enabletextoutline = 0;
            text.GetComponent<Outline>().enabled = false;
        }
        if (GlobalVariable.enabletextoutline == 1)
        {
            text.GetComponent<Outline>().enabled = true;
        }
    }
}
