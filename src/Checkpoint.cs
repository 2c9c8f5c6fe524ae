using UnityEngine;

/// <summary>
/// Attaching it adds no behaviour; both methods are empty.
/// </summary>
public class Checkpoint : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
