/*
 * Moves the player to the right each physics step, and faster, with scoring, while it touches a
 * rail. Collision enter and exit set the grinding and grindingRailN flags from the other object's
 * name. FixedUpdate reads those flags to move further, add score and boost, update the score text
 * and run the particles and trail. Touching the StopCube starts the diamond collection phase and
 * disables this component. Touching a plain Rail turns it back on.
 */
using UnityEngine;
using UnityEngine.UI;

public class railgrind : MonoBehaviour {

    /// <summary>
    /// scoreStep flips on every grinding step, so the global score and boost gains land on every
    /// other step.
    /// </summary>
    bool scoreStep = true;
    bool tailCountStep = true;
    bool grinding = false;
    bool grindingRailN = false;

    public Text text;
    public Text textScore;
    public Text screentext;
    int score = 0;
    int x = 0;
    int z = 0;
    int q = 0;
    int t = 0;

    public ParticleSystem theEmitter;
    int grindTrail = 0;
    int grindTail = 0;
    int scorecounter = 0;

    // Use this for initialization
    void Start () {

        grindTrail = 0;
        theEmitter.enableEmission = false;
        this.gameObject.GetComponent<ParticleSystem>().enableEmission = false;
	}
	
	void FixedUpdate () {

        // Base forward speed is 1/25 + 1/25 + 1/50 = 0.1 units per step along the local right
        // axis.
        transform.Translate(Vector3.right / 25);
        transform.Translate(Vector3.right / 25);
        transform.Translate(Vector3.right / 50);

        // Hides the trail once the countdown that starts when the player leaves a rail has run
        // out.
        if (grindTail < 0)
        {
            this.gameObject.GetComponent<TrailRenderer>().enabled = false;
        }

        if(tailCountStep == true)
        {
            // tailCountStep flips each step, so the trail countdown falls every other step: 25 lasts
            // about 50 steps.
            grindTail--;
        }
        tailCountStep = !tailCountStep;

        if (grinding == true)
        {
            // Grinding adds two more moves of 1/15, so total travel is about 0.1 + 0.133 = 0.233
            // units per step.
            transform.Translate(Vector3.right / 15);
            grindTrail = grindTrail + 5;
            transform.Translate(Vector3.right / 15);
            score = score + 15;
            text.CrossFadeAlpha(255, 1f, true);
            text.resizeTextMaxSize = 300;
            text.text = "Grindin, !";
            // rainbowcounter is held at 10 for as long as grinding lasts. switchrainbow toggles
            // once scorecounter passes 100, which happens every 101 grinding steps.
            GlobalVariable.rainbowcounter = 10;
            scorecounter++;
            if (scorecounter > 100)
            {
                GlobalVariable.switchrainbow = !GlobalVariable.switchrainbow;
                scorecounter = 0;
            }

            // Example: 100 grinding steps add 50 × 15 = 750 to the global score and 50 × 3 = 150
            // to the boost meter. The local score gains 1500 over the same steps.
            if (scoreStep == true)
            {
                GlobalVariable.score = GlobalVariable.score + 15;
                GlobalVariable.boostmeterposition = GlobalVariable.boostmeterposition + 3;
            }
            
            textScore.text = " SCORE: " + GlobalVariable.score;
            text.CrossFadeAlpha(0, 0.05f, true);
            scoreStep = !scoreStep;
        }

        // RailN grinding adds only one extra move of 1/15 per step and also turns on this object's
        // own particle system.
        if (grindingRailN == true)
        {
            grindTrail = grindTrail + 5;
            transform.Translate(Vector3.right / 15);
            score = score + 15;
            text.CrossFadeAlpha(255, 1f, true);
            text.text = "Grindin, !";
            if (scoreStep == true)
            {
                GlobalVariable.score = GlobalVariable.score + 15;
                GlobalVariable.boostmeterposition = GlobalVariable.boostmeterposition + 3;
            }
            textScore.text = " SCORE: " + GlobalVariable.score;
            text.CrossFadeAlpha(0, 0.05f, true);
            this.gameObject.GetComponent<ParticleSystem>().enableEmission = true;
            scoreStep = !scoreStep;
        }

        if (x > 0)
        {
            if(x == 3 && x == 2 && x == 1 && z == 10)
            {
                x--;
                z = 0;
            }
            z++;
        }

        if (q > 0)
        {
            if (q == 3 && q == 2 && q == 1 && t == 10)
            {
                q--;
                t = 0;
            }
            t++;
        }
        
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name.Equals("Rail"))
        {
            // Touching the plain Rail turns this component back on and makes the body kinematic.
            // Physics then no longer moves it, and only the Translate calls do.
            this.gameObject.GetComponent<railgrind>().enabled = true;
            this.gameObject.GetComponent<Rigidbody>().isKinematic = true;
        }

        // The names ending in (Clone) match objects spawned at runtime, such as CreateRails
        // pieces, because Instantiate adds that suffix.
        if (col.gameObject.name.Equals("Rail")||
        col.gameObject.name.Equals("Rail(Clone)")||
        col.gameObject.name.Equals("jumpramp(Clone)")||
        col.gameObject.name.Equals("jumpramp 1(Clone)")||
        col.gameObject.name.Equals("jumpramp 2(Clone)")){
            grinding = true;
            theEmitter.enableEmission = true;
            this.gameObject.GetComponent<TrailRenderer>().enabled = true;
        }

        if (col.gameObject.name.Equals("RailN")){
            grindingRailN = true;
        }

        // The StopCube is destroyed on first touch, so the collection phase starts only once per
        // cube.
        if (col.gameObject.name.Equals("StopCube")){

            GlobalVariable.hidediamonds = 1;
            Destroy(col.gameObject);
            screentext.text = "Collect all of the Diamonds";
            this.gameObject.GetComponent<railgrind>().enabled = false;
        }
    }

    void OnCollisionExit(Collision col)
    {
        if (col.gameObject.name.Equals("Rail")||
        col.gameObject.name.Equals("Rail(Clone)")||
        col.gameObject.name.Equals("jumpramp(Clone)")||
        col.gameObject.name.Equals("jumpramp 1(Clone)")||
        col.gameObject.name.Equals("jumpramp 2(Clone)")){
            
            grinding = false;
            x = 3;
            theEmitter.enableEmission = false;
            // Leaving a rail starts the trail countdown at 25 and sets rainbowcounter to 5.
            grindTail = 25;
            GlobalVariable.rainbow = 0;
            GlobalVariable.rainbowcounter = 5;
        }
        
        if (col.gameObject.name.Equals("RailN")){
            grindingRailN = false;
            q = 3;
            this.gameObject.GetComponent<ParticleSystem>().enableEmission = false;
            theEmitter.enableEmission = false;
        }
    }
   
}
