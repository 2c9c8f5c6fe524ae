/*
 * Animates the camera's background colour, moving back and forth between one of two colour pairs
 * chosen by GlobalVariable.switchrainbow. The colour changes only while
 * GlobalVariable.rainbowcounter is zero or more. The counter drops by one every frame, so the
 * effect runs for as many frames as the counter's starting value plus one, and then the last
 * colour stays.
 */
using UnityEngine;

public class RainbowBackground : MonoBehaviour {

	private Camera cam;

    public Color color1 = Color.red;
    public Color color2 = Color.blue;
	public Color color3 = Color.yellow;
    public Color color4 = Color.cyan;

    public float duration = 3.0F;

    // Use this for initialization
    void Start()
    {
       
        cam = GetComponent<Camera>();
        // The camera must clear to a solid colour; otherwise the backgroundColor set below would
        // not be shown.
        cam.clearFlags = CameraClearFlags.SolidColor;
    }

    // Update is called once per frame
    void Update()
    {
          if(GlobalVariable.switchrainbow){
            if(GlobalVariable.rainbowcounter >= 0){
            // t runs from 0 to 1 and back, each way taking duration seconds: with duration 3, at
            // 4.5 seconds PingPong gives 1.5, so t is 0.5, halfway between the two colours.
            float t = Mathf.PingPong(Time.time, duration) / duration;
            cam.backgroundColor = Color.Lerp(color1, color2, t);
            }
          }
          else if(GlobalVariable.rainbowcounter >= 0){
            float t = Mathf.PingPong(Time.time, duration) / duration;
            cam.backgroundColor = Color.Lerp(color3, color4, t);
          }
          
        // This decrement happens every frame, whether or not a colour was set.
        GlobalVariable.rainbowcounter--;
    }
}
