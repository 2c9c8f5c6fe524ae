using UnityEngine;

public class rotateobject : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {

        // 3.45 degrees per fixed step: at 50 steps a second, 172.5 degrees a second.
        this.gameObject.transform.Rotate(0f, 0f, 3.45f);
	}
}
