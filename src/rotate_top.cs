/*
 * Rocks the object about its z axis by 0.25 degrees per step. It reverses when the running total
 * passes ±18, giving a swing of about 36 degrees.
 */
using UnityEngine;

public class rotate_top : MonoBehaviour {

    float xcount = 0;
    float x = -.25f;
    // Use this for initialization
    void Start () {
		
	}
	
	void FixedUpdate () {

        xcount = xcount + x;

        if(xcount < -18)
        {
            x = .25f;
        }
        if (xcount > 18)
        {
            x = -.25f;
        }

        this.gameObject.transform.Rotate(0f, 0f, x);
    }
}
