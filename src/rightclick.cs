using UnityEngine;

public class rightclick : MonoBehaviour {

	public GameObject fox;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The flag stays 1 from the mouse button's press until its release, across frames.
		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			GlobalVariable.rightclick = 1;
		}
		if (Input.GetKeyUp (KeyCode.Mouse0)) {
			GlobalVariable.rightclick = 0;
		}
	}
}
