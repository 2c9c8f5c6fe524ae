/*
 * Holds the global toprightclick flag at 1 while this object is pressed.
 */
using UnityEngine;

public class toprightclick : MonoBehaviour {

	public GameObject fox;

void Start () {
	
}

void Update () {
}
void OnMouseDown(){
	GlobalVariable.toprightclick = 1;
}
void OnMouseUp(){
	GlobalVariable.toprightclick = 0;
}
}
