/*
 * On mouse entry, this marker is painted red. The 750-point scoring block that follows is gated on
 * the marker's colour being cyan at that moment.
 */
using UnityEngine;

public class MoveGlow3 : MonoBehaviour {

	public GameObject dude;

	Animator anim;
	
	public GameObject topcross;
	public GameObject rightcross;
	public GameObject bottomcross;
	public GameObject leftcross;
	
	public GameObject leftspin;
	public GameObject rightspin;
	
	public UnityEngine.UI.Text displaytext;
	public UnityEngine.UI.Text textScore;

	
	// Use this for initialization
	void Start () {
		
		anim = dude.GetComponent<Animator>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseEnter(){
	
		// The red colour is set before the cyan test, so that test reads the colour just assigned.
		gameObject.GetComponent<Renderer>().material.color = Color.red;
		
		if(gameObject.GetComponent<Renderer>().material.color == Color.cyan){
		
		displaytext.CrossFadeAlpha(255.0f, 0.005f, true);
		displaytext.text = "front side spin!";
		GlobalVariable.score += 750;
		textScore.text = "FOXY SCORE: " + GlobalVariable.score;
		
		}
		
	}
	
	void OnMouseOver(){
		
	}
	
}
