using UnityEngine;
using UnityEngine.UI;

public class restartscoretext : MonoBehaviour {
public Text text;
void Start() {
  // Prefixing an empty string turns the score into its text form.
  text.text = string.Empty + GlobalVariable.score;
}
    // Update is called once per frame
	void Update () {
	
	}
}
