/*
 * Hooks a click listener onto startbutton that shows a confirmation label and sets the global
 * rainbow background flag to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class rainbowbutton : MonoBehaviour {
public Text name;
  private string myname;
  Button btn1;
 public Button startbutton;

void Start() {
 btn1 = startbutton.GetComponent<Button>();
 btn1.onClick.AddListener(TaskOnClick);
}

void TaskOnClick() {
  name.text = "Color Change On";
  GlobalVariable.rainbowbackground = 1;
  }
}
