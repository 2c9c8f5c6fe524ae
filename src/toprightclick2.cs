/*
 * Every frame, sets the fox's velocity to this object's x velocity with jumpHeight upward and zero
 * z, then moves this object to the fox's position plus (1.5, 0.2, 0).
 */
using UnityEngine;

public class toprightclick2 : MonoBehaviour {

public GameObject fox;
  public float jumpHeight;
// Use this for initialization
void Start () {
	
}

void Update () {
    Vector3 offset = fox.transform.position - new Vector3(-1.5f, -0.2f, 0);
    fox.GetComponent<Rigidbody>().velocity = new Vector2(GetComponent<Rigidbody>().velocity.x, jumpHeight);
    gameObject.transform.position = offset;

}

void OnMouseDown(){
  Debug.Log("Fox in my face");
}

void OnMouseUp(){
  	Debug.Log("Fox in my face");

}
}
