/*
 * Clicking this object loads the "mainmenu" scene.
 */
using UnityEngine;

public class mainmenu2 : MonoBehaviour {
	
	void OnMouseDown() {
		
		Application.LoadLevel ("mainmenu");
	}
}
