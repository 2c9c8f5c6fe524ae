/*
 * Fades the sprite out by lowering its alpha by 0.035 each physics step. Starting from 1, it
 * passes zero after 29 steps.
 */
using UnityEngine;

public class fadethegraphic : MonoBehaviour {

    float alpha = 1f;

	void FixedUpdate () {

        alpha = alpha - 0.035f;

        this.GetComponent<SpriteRenderer>().color = new Color(this.GetComponent<SpriteRenderer>().color.r, this.GetComponent<SpriteRenderer>().color.g, this.GetComponent<SpriteRenderer>().color.b, alpha);
	}
}
