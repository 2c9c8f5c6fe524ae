/*
 * Hooks a click listener onto startbutton that shows a confirmation label and sets the global
 * overlay flag to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class trickbutton : MonoBehaviour {
public Text name;
  private string myname;
  Button btn1;
 public Button startbutton;

  // Use this for initialization
  void Start () {
 btn1 = startbutton.GetComponent<Button>();
 btn1.onClick.AddListener(TaskOnClick);
}

  void TaskOnClick() {
  name.text = "Trick Guide On";
  GlobalVariable.overlay = 1;
  }
}
