using UnityEngine;

public class mainmenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown() {
		
		GlobalVariable.playerlives = 3;
		GlobalVariable.score = 0;
		
		Application.LoadLevel ("Character Select Screen");
	}
}
