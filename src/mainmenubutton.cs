using UnityEngine;

public class mainmenubutton : MonoBehaviour {
	
	/// <summary>
	/// Before returning to the main menu, this fills in the default name if none was entered. It
	/// resets the boost meter to 695 and the score to 0, and turns hold-to-score back on through
	/// addPoints_toScore.
	/// </summary>
	void OnMouseDown() {
		
		if(GlobalVariable.namenotentered == 1){
			GlobalVariable.name = "LineRacer";
			}
		GlobalVariable.boostmeterposition = 695;
		GlobalVariable.score = 0;
		GlobalVariable.addPoints_toScore = 1;
		Application.LoadLevel ("mainmenu");
	}
}
