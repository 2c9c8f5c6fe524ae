/*
 * Scores a side spin from the order in which the mouse enters the spin markers. The state is kept
 * in marker colours: red means passed and cyan means done. When this marker turns cyan on entry,
 * it plays the chosen character's side-spin animation, adds 750 points and resets all six markers
 * to white.
 */
using UnityEngine;

//Sidespin
public class MoveGlow2 : MonoBehaviour {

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
		
		// The animator is taken from dude so the spin trigger plays on that character.
		anim = dude.GetComponent<Animator>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseEnter(){
	
	//SIDESPIN
	
	
	if(rightspin.GetComponent<Renderer>().material.color == Color.red && gameObject.GetComponent<Renderer>().material.color == Color.red){
		
		gameObject.GetComponent<Renderer>().material.color = Color.cyan;
		
		}
	
	
		// The cyan from the step above lasts only while leftspin is cyan, because otherwise this
		// step paints the marker red again before the check below.
		if(leftspin.GetComponent<Renderer>().material.color != Color.cyan)
		{
			gameObject.GetComponent<Renderer>().material.color = Color.red;
		
		}
		
		
		if(gameObject.GetComponent<Renderer>().material.color == Color.cyan){
		
			// The two character flags are tested separately, so if both were 1, both triggers
			// would fire.
			if(GlobalVariable.alexselect == 1){
				anim.SetTrigger("sidespin");
			}
			if(GlobalVariable.jessieselect == 1){
				anim.SetTrigger("jessiesidespin");
			}
		
		displaytext.CrossFadeAlpha(255.0f, 0.005f, true);
		displaytext.text = "front side spin!";
		GlobalVariable.score += 750;
		textScore.text = "FOXY SCORE: " + GlobalVariable.score;
		
		
		// Clearing all six markers to white means a new gesture has to start over.
		rightspin.GetComponent<Renderer>().material.color = Color.white;
		leftspin.GetComponent<Renderer>().material.color = Color.white;
		
		topcross.GetComponent<Renderer>().material.color = Color.white;
		rightcross.GetComponent<Renderer>().material.color = Color.white;
		bottomcross.GetComponent<Renderer>().material.color = Color.white;
		leftcross.GetComponent<Renderer>().material.color = Color.white;
		
		}
		
		
	}
	
	void OnMouseOver(){
	}
	
}
