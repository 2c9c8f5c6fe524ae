/*
 * On click, stores the text field as the player name, flags the name as not entered when no letter
 * key was pressed, and loads character select.
 */
using UnityEngine;
using UnityEngine.UI;

public class start : MonoBehaviour {
  public Text name;
  private string myname;
  public Button startbutton;
	// Use this for initialization
	void Start () {
		startbutton.GetComponent<Button>().onClick.AddListener(TaskOnClick);
	}

  void TaskOnClick() {
    if (GlobalVariable.letterpress != 1) {
    GlobalVariable.namenotentered = 1;
    }
    GlobalVariable.name = name.text;
    Application.LoadLevel("Character Select Screen");
  }
}
