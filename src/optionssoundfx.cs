/*
 * Toggles the sound effects setting on each click. It sets 1 to 0 and shows mybuttongraphic, or
 * sets 0 to 1 and shows mybuttongraphic2.
 */
using UnityEngine;

public class optionssoundfx : MonoBehaviour {

	public GameObject onbutton;
	
	public Sprite mybuttongraphic;
	public Sprite mybuttongraphic2;
	
	void OnMouseDown(){
	
			
		if(GlobalVariable.enablesoundfx == 1){
		GlobalVariable.enablesoundfx = 0;
		onbutton.GetComponent<SpriteRenderer>().sprite = mybuttongraphic;
		}
		else if(GlobalVariable.enablesoundfx == 0){
		GlobalVariable.enablesoundfx = 1;
		onbutton.GetComponent<SpriteRenderer>().sprite = mybuttongraphic2;
		}
	}
	
}
