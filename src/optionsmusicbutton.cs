/*
 * Each click toggles the music setting and shows the matching sprite: mybuttongraphic for off and
 * mybuttongraphic2 for on. It also fills in the default name if none was entered.
 */
using UnityEngine;

public class optionsmusicbutton : MonoBehaviour {

	public GameObject onbutton;
	
	public Sprite mybuttongraphic;
	public Sprite mybuttongraphic2;
	
	void OnMouseDown(){
	
		if(GlobalVariable.namenotentered == 1){
			GlobalVariable.name = "LineRacer";
			}
			
		if(GlobalVariable.enablemusic == 1){
		GlobalVariable.enablemusic = 0;
		onbutton.GetComponent<SpriteRenderer>().sprite = mybuttongraphic;
		}
		else if(GlobalVariable.enablemusic == 0){
		GlobalVariable.enablemusic = 1;
		onbutton.GetComponent<SpriteRenderer>().sprite = mybuttongraphic2;
		}
	}
	
}
