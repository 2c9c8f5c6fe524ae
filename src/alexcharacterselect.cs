using UnityEngine;

public class alexcharacterselect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
	
		
		
			if(GlobalVariable.namenotentered == 1){
			GlobalVariable.name = "ALEX";
			}
		
		
		GlobalVariable.alexselect = 1;
		GlobalVariable.jessieselect = 0;
		
		Application.LoadLevel ("AlexLevel");
	}
	
}
