/*
 * Sets the global MakePlatformSolid flag to 0 on each trigger entry and to 1 on each exit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class unsolid : MonoBehaviour {


	void OnTriggerEnter (Collider other){
		Debug.Log ("Object Entered the trigger");
		GlobalVariable.MakePlatformSolid = 0;
	}
	void OnTriggerExit(Collider other){
		Debug.Log ("Object Goodbye");
		GlobalVariable.MakePlatformSolid = 1;
	}
}
