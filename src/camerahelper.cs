using UnityEngine;

public class camerahelper : MonoBehaviour {

	public Camera cam2;

	// Use this for initialization
	void Start () {
		
		if(GlobalVariable.rainbowbackground == 1){
			cam2.GetComponent<RainbowBackground>().enabled = true;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
