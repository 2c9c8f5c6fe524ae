/*
 * On click, destroys the object tagged music, sets a default name if none was entered, resets run
 * globals, then loads Level 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class playbutton : MonoBehaviour {
	void OnMouseDown() {
    Destroy (GameObject.FindGameObjectWithTag ("music"));
    if (GlobalVariable.namenotentered == 1) {
      GlobalVariable.name = "LineRacer";
    }
    GlobalVariable.boostmeterposition = 695;
    GlobalVariable.score = 0; 
    GlobalVariable.addPoints_toScore = 1;
    GlobalVariable.levelselect = 1;
  Application.LoadLevel ("Level 1");
	}
}
