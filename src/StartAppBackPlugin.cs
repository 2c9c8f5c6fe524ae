using UnityEngine;
using StartApp;

 /// <summary>
 /// Empty behaviour; the StartApp using resolves to the namespace in StartAppWrapper.cs.
 /// </summary>
 public class StartAppBackPlugin: MonoBehaviour
{
     // Use this for initialization
     void Start ()
     {
     }
     
     // Update is called once per frame
     void Update ()
     {
     }
}
