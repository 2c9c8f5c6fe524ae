/*
 * Turns the drawline2 component on Line_Maker back on at the next left mouse press after it has
 * been switched off. It also sets the shared flags that mark line drawing as active and scoring as
 * on.
 */
using UnityEngine;

public class ClickEnableLineMaker : MonoBehaviour {

    public GameObject Line_Maker;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (Line_Maker.GetComponent<drawline2>().enabled == false)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Line_Maker.GetComponent<drawline2>().enabled = true;
                GlobalVariable.drawlineenabled = 1;
                GlobalVariable.addPoints_toScore = 1;
            }
        }

    }
}
