/*
 * Backspace for an on-screen name entry. Start registers TaskOnClick on the delete button, and
 * each click removes the last character of the name label. When the label is empty after the
 * click, particle emission stops and GlobalVariable.letterpress is set to 0.
 */
using UnityEngine;

public class delete : MonoBehaviour {

	public UnityEngine.UI.Text name;
	string myname;
	
	public UnityEngine.UI.Button delbutton;
	public ParticleSystem particle1;
	
	// Use this for initialization
	void Start () {
	
		delbutton.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(TaskOnClick);
		
	}

	void TaskOnClick(){
		
		 // On an empty label, nothing is removed, but the empty-label step below still runs: "AB"
		 // becomes "A", while "" stays "".
		 if(name.text.Length > 0){
		 name.text = name.text.Substring(0, name.text.Length - 1);
		 }
		 
        if(name.text.Length == 0){
        particle1.enableEmission = false;
        
        GlobalVariable.letterpress = 0;
        
      }
        
	}
	
}
