using UnityEngine;

public class rotateobject2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {

        // Same rate as rotateobject in the opposite direction, 172.5 degrees a second.
        this.gameObject.transform.Rotate(0f, 0f, -3.45f);
	}
}
