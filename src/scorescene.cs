using UnityEngine;

public class scorescene : MonoBehaviour {

void Start () {
  // The same value playbutton sets before a run starts.
  GlobalVariable.boostmeterposition = 695;
}
// Update is called once per frame

	void Update () {
	
	}
}
