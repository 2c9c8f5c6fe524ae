/*
 * When anything enters its trigger, loads the play-again scene if no lives remain, otherwise the
 * selected character's level; with neither character flag set, nothing loads.
 */
using UnityEngine;

public class regenerate : MonoBehaviour {
	public GameObject dude;
	int hasbeentriggered = 0;

	// Use this for initialization
	void Start () {

	}
	
	void FixedUpdate (){

	}

	void OnTriggerEnter(Collider other){
		if (GlobalVariable.playerlives <= 0) {
			Application.LoadLevel ("playagain");
		} else if (GlobalVariable.alexselect == 1) {
			Application.LoadLevel ("AlexLevel");
		} else if (GlobalVariable.jessieselect == 1) {
			Application.LoadLevel ("JessieLevel");
		}
	}
}
