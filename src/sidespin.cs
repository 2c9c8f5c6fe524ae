/*
 * Counts contacts from the object named dude and, once three have built up, fires the spin
 * animation and writes a trick label, tracking consecutive spins in a shared global counter.
 * Releasing mouse button 0 clears both the contact count and the combo.
 */
using UnityEngine;
using UnityEngine.UI;

public class sidespin : MonoBehaviour {
	public GameObject dude;
	Animator anim;
	public Text text;
	int numberofrotations = 0;
	int contactArmed = 1;

	// Use this for initialization
	void Start () {
		anim = dude.GetComponent<Animator> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp (0)) {
			GlobalVariable.sidespin = 0;
			GlobalVariable.numberofrotations = 0;
		}
		if (GlobalVariable.sidespin >= 3) {
			anim.SetTrigger ("jessiesidespin");
			// The first spin writes a fresh label; later ones append, so the second adds
			// frontspin*360, the third frontspin*540, and the fourth onward frontspin*720.
			if (GlobalVariable.numberofrotations == 0) {
				text.text = "frontspin!";
			} else if (GlobalVariable.numberofrotations == 1) {
				text.text = text.text + " + frontspin*360";
			} else if (GlobalVariable.numberofrotations == 2) {
				text.text = text.text + " + frontspin*540";
			} else if (GlobalVariable.numberofrotations >= 3) {
				text.text = text.text + " + frontspin*720";
			}

			GlobalVariable.numberofrotations += 1;
			GlobalVariable.sidespin = 0;
			GlobalVariable.hastrickhappened = 1;

			GlobalVariable.timesincetrick = 0;

			contactArmed = 0;	
		}
	}

/// <summary>
/// Clearing contactArmed stops one long contact from counting twice; leaving the contact re-arms it.
/// </summary>
void OnCollisionEnter(Collision col){
		if (col.gameObject.name == "dude" && contactArmed == 1) {
						GlobalVariable.sidespin += 1;
						contactArmed = 0;
				}
		
}
void OnCollisionExit(Collision col){
	contactArmed = 1;
}
}
