/*
 * Handles the mouse gesture that the trick markers respond to. While the button is held, the six
 * markers can be shown and are whitened once per press, giving the MoveGlow scripts a fresh set to
 * turn red. Releasing the button hides them. While it is not held, the trick object follows the
 * cursor. markersCleared makes the whitening happen once per press, and holding tells the hold
 * state apart from the released state.
 */
using UnityEngine;

public class TrickDetector : MonoBehaviour {

	public GameObject trick;
	
	
	public GameObject topcross;
	public GameObject rightcross;
	public GameObject bottomcross;
	public GameObject leftcross;
	
	public GameObject leftspin;
	public GameObject rightspin;
	
	/// <summary>
	/// 0 until the markers have been whitened during the current press; set back to 0 while the
	/// button is up.
	/// </summary>
	int markersCleared;
	int holding;
	
	// Use this for initialization
	void Start () {
		
		leftspin.GetComponent<Renderer>().enabled = false;
		rightspin.GetComponent<Renderer>().enabled = false;
		
		topcross.GetComponent<Renderer>().enabled = false;
		rightcross.GetComponent<Renderer>().enabled = false;
		bottomcross.GetComponent<Renderer>().enabled = false;
		leftcross.GetComponent<Renderer>().enabled = false;
		

	}
	
	// Update is called once per frame
	void Update () {
	
	if (Input.GetMouseButtonUp(0))
		{
			// Release hides all six markers and returns to follow mode, so the trick object tracks
			// the cursor again from the next frame.
			holding = 0;
			
			leftspin.GetComponent<Renderer>().enabled = false;
		rightspin.GetComponent<Renderer>().enabled = false;
		
		topcross.GetComponent<Renderer>().enabled = false;
		rightcross.GetComponent<Renderer>().enabled = false;
		bottomcross.GetComponent<Renderer>().enabled = false;
		leftcross.GetComponent<Renderer>().enabled = false;
		
		
		}
    	 Ray mouseTracker = Camera.main.ScreenPointToRay(Input.mousePosition);
   	 
    	 RaycastHit hit;
    	 
    	 
    	 // If the ray hits within 20 units, this object moves to the hit's x and z and keeps its
    	 // own height.
    	 if (Physics.Raycast(mouseTracker, out hit, 20, 0))
   		 {
       		float hy = transform.position.y;
        	transform.position = new Vector3(hit.point.x, hy, hit.point.z);
   		 }
    	 
    	 
		    if (Input.GetMouseButton(0))
		{
			
			holding = 1;
		// The markers become visible only when overlay is 1; otherwise they stay hidden but are
		// still reset and still react.
		if(GlobalVariable.overlay == 1){
		
		leftspin.GetComponent<Renderer>().enabled = true;
		rightspin.GetComponent<Renderer>().enabled = true;
		
		topcross.GetComponent<Renderer>().enabled = true;
		rightcross.GetComponent<Renderer>().enabled = true;
		bottomcross.GetComponent<Renderer>().enabled = true;
		leftcross.GetComponent<Renderer>().enabled = true;


		}
		
		// Whitening once per press, instead of every frame, keeps the red marks that the marker
		// scripts make during the drag.
		if(markersCleared == 0){
			
			leftspin.GetComponent<Renderer>().material.color = Color.white;
		rightspin.GetComponent<Renderer>().material.color = Color.white;
		
		topcross.GetComponent<Renderer>().material.color = Color.white;
		rightcross.GetComponent<Renderer>().material.color = Color.white;
		bottomcross.GetComponent<Renderer>().material.color = Color.white;
		leftcross.GetComponent<Renderer>().material.color = Color.white;
		
		markersCleared = 1;
		}
		
		
		}
		
		if(holding == 0){
		trick.transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
   		
   		 // Places the trick object 0.2 units below the cursor's world point, with its depth fixed
   		 // at -1.8.
   		 trick.transform.position = new Vector3(trick.transform.position.x,trick.transform.position.y - 0.2f,-1.8f);
		
		
		markersCleared = 0;
		}
	}
}
