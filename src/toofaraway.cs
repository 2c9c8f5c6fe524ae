/*
 * Destroys its own object once the referenced object's x exceeds its own by more than 500.
 */
using UnityEngine;

public class toofaraway : MonoBehaviour {

	public GameObject obj;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		var reference = obj.transform.position; 
		if ((reference.x - this.transform.position.x) > 500) {
			Destroy (this.gameObject);
		}
	}
}
