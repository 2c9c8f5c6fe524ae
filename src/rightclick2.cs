using UnityEngine;

public class rightclick2 : MonoBehaviour {

	public GameObject fox;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// The flag is 1 only while a press that began on this collider is held.
	/// </summary>
	void OnMouseDown(){
		Debug.Log("Fox in my face");
		GlobalVariable.rightclick3 = 1;
	}
	void OnMouseUp(){
		Debug.Log("Fox in my face");
		GlobalVariable.rightclick3 = 0;
	
	}
}
