using UnityEngine;

public class platformpassthrough : MonoBehaviour
{
    public Collider c;

    // Use this for initialization
    void Start()
    {
		
		c = GetComponent<Collider>();
		
    }

    // Update is called once per frame
    void Update()
    {
       
      	if(GlobalVariable.MakePlatformSolid == 1){
    		c.isTrigger = false;
    	}
    	if(GlobalVariable.MakePlatformSolid == 0){
    		c.isTrigger = true;
    	}
    	
    }
}
