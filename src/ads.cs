using UnityEngine;

public class ads : MonoBehaviour {
	
	int x;
	int a;
	int s;
	public string stringToEdit = string.Empty;
	
	string myname;
	
	// Use this for initialization
	void Start () {
		

		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI() {
   		
   		if(s == 0){
			a++;
		}

   		if(a > 36){
				
				
   			if(x == 0){
   				x = 1;
   			}
   			
   			s = 1;
   		}
   		
	}
}
