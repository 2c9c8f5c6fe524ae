using UnityEngine;

public class LineMode : MonoBehaviour {

	public Sprite button;
	public Sprite button2;
	
	bool linemode;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
	
	if(linemode){
		gameObject.GetComponent<SpriteRenderer>().sprite = button;
		GlobalVariable.linemode = 0;
	}
	else if(linemode == false){
		gameObject.GetComponent<SpriteRenderer>().sprite = button2;
		GlobalVariable.linemode = 1;
	}
	
	linemode = !linemode;
	
	}
	
}
