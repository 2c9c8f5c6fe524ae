using UnityEngine;

public class jessiecharacterselect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
	
		
		
			if(GlobalVariable.namenotentered == 1){
			GlobalVariable.name = "JESSIE";
			}
		
		
		
		GlobalVariable.jessieselect = 1;
		GlobalVariable.alexselect = 0;
		
		Application.LoadLevel ("JessieLevel");
	}
	
}
