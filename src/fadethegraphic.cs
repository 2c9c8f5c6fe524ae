using UnityEngine;

public class fadethegraphic : MonoBehaviour {

    float fadey5 = 1f;

	void FixedUpdate () {

        // Alpha reaches zero after about 29 fixed steps (1 / 0.035).
        fadey5 = fadey5 - 0.035f;

        this.GetComponent<SpriteRenderer>().color = new Color(this.GetComponent<SpriteRenderer>().color.r, this.GetComponent<SpriteRenderer>().color.g, this.GetComponent<SpriteRenderer>().color.b, fadey5);
	}
}
