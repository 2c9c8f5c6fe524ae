using UnityEngine;

public class attach : MonoBehaviour {

	public GameObject Sphere;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
    gameObject.transform.position = Sphere.gameObject.transform.position - new Vector3(1f,0f,0f);
	}

}
