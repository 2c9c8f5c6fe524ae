using UnityEngine;

public class deleteobject : MonoBehaviour {

	int timecount;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

	
	}
	
	
	//fixedUpdate
	void FixedUpdate () {
		
			timecount++;
			
			if(timecount > 200){
			Destroy(gameObject);
			}
	
			
			
		
	}
}
