/*
 * When the mouse enters this marker, it turns red. If the right, bottom and left crosses are
 * already red at that moment, the front flip is scored. The player gets 750 points and a message,
 * and all six markers go back to white for the next gesture.
 */
using UnityEngine;

public class MoveGlow : MonoBehaviour {

	public GameObject dude;

	Animator anim;
	
	public GameObject topcross;
	public GameObject rightcross;
	public GameObject bottomcross;
	public GameObject leftcross;
	
	public GameObject leftspin;
	public GameObject rightspin;
	
	/// <summary>
	/// Message and score labels, written only when the front flip completes.
	/// </summary>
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
	
		gameObject.GetComponent<Renderer>().material.color = Color.red;
		
		// Only the other three crosses are tested. Crossing right, bottom and left and then this
		// marker scores the flip.
		if(rightcross.GetComponent<Renderer>().material.color == Color.red && bottomcross.GetComponent<Renderer>().material.color == Color.red && leftcross.GetComponent<Renderer>().material.color == Color.red){
		
		displaytext.CrossFadeAlpha(255.0f, 0.005f, true);
		displaytext.text = "Front Flip!";
		// A fixed 750, regardless of how many tricks came before.
		GlobalVariable.score += 750;
		textScore.text = "FOXY SCORE: " + GlobalVariable.score;
		
		// Turning all six white makes the next front flip or side spin start from nothing.
		topcross.GetComponent<Renderer>().material.color = Color.white;
		rightcross.GetComponent<Renderer>().material.color = Color.white;
		bottomcross.GetComponent<Renderer>().material.color = Color.white;
		leftcross.GetComponent<Renderer>().material.color = Color.white;
		rightspin.GetComponent<Renderer>().material.color = Color.white;
		leftspin.GetComponent<Renderer>().material.color = Color.white;
		
		}
		
	}
	
	void OnMouseOver(){
	
	}
	
}
