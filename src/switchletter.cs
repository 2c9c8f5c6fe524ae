/*
 * Makes a sprite act as an on-screen letter key: pressing it shows the pressed sprite, starts its
 * particle effect on the first letter press, and appends its letter to the shared name text, up to
 * eight characters. Releasing restores the normal sprite. The letterpress flag it sets tells the
 * start button that a name was typed.
 */
using UnityEngine;
using UnityEngine.UI;

public class switchletter : MonoBehaviour {
	public Sprite sprite1;
	public Sprite sprite2;
	public ParticleSystem particle1;
  	public Text name;

	// Use this for initialization
	void Start () {
		// Particles stay off until the first letter press switches them on.
		particle1.enableEmission = false;
	}
	
	// Update is called once per frame
	void Update () {


		    
	}

	void OnMouseDown (){ 
		if (GlobalVariable.letterpress == 0) {
			particle1.enableEmission = true;
		}
		// Set after the check above, so the particle branch runs only while no key has been
		// pressed yet.
		GlobalVariable.letterpress = 1;
    // The first press wipes whatever the text field showed before, so typed letters never append
    // to it; namelength then stays nonzero.
    if (GlobalVariable.namelength == 0) {
      name.text = string.Empty;
      GlobalVariable.namelength += 1;
    }
		GetComponent<SpriteRenderer>().sprite = sprite2; 
    // The object's name picks the letter and must match exactly, case included: a, b, c, d and f
    // are lowercase, the rest uppercase. Once the text holds 8 characters, such as ABCDEFGH,
    // further presses add nothing.
    if (gameObject.name == "a" && name.text.Length < 8) {
      name.text += "A";
    }
    if (gameObject.name == "b" && name.text.Length < 8) {
      name.text += "B";
    }
    if (gameObject.name == "c" && name.text.Length < 8) {
      name.text += "C";
    }
    if (gameObject.name == "d" && name.text.Length < 8) {
      name.text += "D";
    }
    if (gameObject.name == "E" && name.text.Length < 8) {
      name.text += "E";
    }
    if (gameObject.name == "f" && name.text.Length < 8) {
      name.text += "F";
    }
    if (gameObject.name == "G" && name.text.Length < 8) {
      name.text += "G";
    }
    if (gameObject.name == "H" && name.text.Length < 8) {
      name.text += "H";
    }
    if (gameObject.name == "I" && name.text.Length < 8) {
      name.text += "I";
    }
    if (gameObject.name == "J" && name.text.Length < 8) {
      name.text += "J";
    }
    if (gameObject.name == "K" && name.text.Length < 8) {
      name.text += "K";
    }
    if (gameObject.name == "L" && name.text.Length < 8) {
      name.text += "L";
    }
    if (gameObject.name == "M" && name.text.Length < 8) {
      name.text += "M";
    }
    if (gameObject.name == "N" && name.text.Length < 8) {
      name.text += "N";
    }
    if (gameObject.name == "O" && name.text.Length < 8) {
      name.text += "O";
    }
    if (gameObject.name == "P" && name.text.Length < 8) {
      name.text += "P";
    }
    if (gameObject.name == "Q" && name.text.Length < 8) {
      name.text += "Q";
    }
    if (gameObject.name == "R" && name.text.Length < 8) {
      name.text += "R";
    }
    if (gameObject.name == "S" && name.text.Length < 8) {
      name.text += "S";
    }
    if (gameObject.name == "T" && name.text.Length < 8) {
      name.text += "T";
    }
    if (gameObject.name == "U" && name.text.Length < 8) {
      name.text += "U";
    }
    if (gameObject.name == "V" && name.text.Length < 8) {
      name.text += "V";
    }
    if (gameObject.name == "W" && name.text.Length < 8) {
      name.text += "W";
    }
    if (gameObject.name == "X" && name.text.Length < 8) {
      name.text += "X";
    }
    if (gameObject.name == "Y" && name.text.Length < 8) {
      name.text += "Y";
    }
    if (gameObject.name == "Z" && name.text.Length < 8) {
      name.text += "Z";
    }

		}

	void OnMouseUp (){
		GetComponent<SpriteRenderer>().sprite = sprite1; 
	}
}
