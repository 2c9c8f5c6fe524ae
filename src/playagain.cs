using UnityEngine;

public class playagain : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
	
	if (GlobalVariable.alexselect == 1) {
		GlobalVariable.playerlives = 3;
		GlobalVariable.score = 0;

		Application.LoadLevel ("AlexLevel");
		}
		
	if (GlobalVariable.jessieselect == 1) {
		GlobalVariable.playerlives = 3;
		GlobalVariable.score = 0;

		Application.LoadLevel ("JessieLevel");
		}
		
		
	}
}
