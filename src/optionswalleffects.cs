/*
 * Toggles the wall particle effects setting on each click. mybuttongraphic on onbutton marks it
 * off (0), and mybuttongraphic2 marks it on (1).
 */
using UnityEngine;

public class optionswalleffects : MonoBehaviour {

	public GameObject onbutton;
	
	public Sprite mybuttongraphic;
	public Sprite mybuttongraphic2;
	
	void OnMouseDown(){
	
			
		if(GlobalVariable.enablewallparticleffects == 1){
		GlobalVariable.enablewallparticleffects = 0;
		onbutton.GetComponent<SpriteRenderer>().sprite = mybuttongraphic;
		}
		else if(GlobalVariable.enablewallparticleffects == 0){
		GlobalVariable.enablewallparticleffects = 1;
		onbutton.GetComponent<SpriteRenderer>().sprite = mybuttongraphic2;
		}
	}
	
}
