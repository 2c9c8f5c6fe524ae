using UnityEngine;

public class optionsbutton : MonoBehaviour {
	
	/// <summary>
	/// Fills in the default name if none was entered and loads the "options screen" scene.
	/// </summary>
	void OnMouseDown() {
		
		if(GlobalVariable.namenotentered == 1){
			GlobalVariable.name = "LineRacer";
			}
		
		Application.LoadLevel ("options screen");

	}
}
