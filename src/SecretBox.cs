using UnityEngine;

public class SecretBox : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
	
	GlobalVariable.linemode = 1;
	
	Destroy(gameObject);
	
	}
	
}
