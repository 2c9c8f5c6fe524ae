/*
 * Handles what the player's sphere touches, sorting collisions by the other object's name.
 * Diamonds and hearts are destroyed, leave a marker at their place, and add score or extra energy.
 * The goal object advances the level. Any other contact counts as a wall hit: it turns off line
 * drawing and scoring, moves the collider centre away, shows particles and a damage sprite, and
 * takes 25 off the boost meter. A left mouse press in Update undoes the wall-hit visuals and
 * restores the collider centre.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// RequireComponent makes Unity add an AudioSource when this script is attached, and the sound code
/// fetches that AudioSource.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class collide : MonoBehaviour {

    int x = 0;
    int z = 0;
    int hastrickhappened = 0;
    int onetrick = 0;
    public GameObject dude;
    Animator anim;

    public GameObject sphere;
    public GameObject points5000;
    public GameObject energyincrease;

    int trick = 0;

    public Text text;
    public Text collide_text;
    public GameObject Line_Maker;
    public GameObject healthbar;
    public AudioClip Sound1;
    public AudioClip Sound2;
    public AudioClip Sound3;

    int y = 0;
    int f = 0;

    // Use this for initialization
    void Start () {

        anim = dude.GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            healthbar.GetComponent<UnityEngine.UI.Image>().overrideSprite = Resources.Load<Sprite>("healthbar1");
            this.GetComponent<SphereCollider>().center = new Vector3(0f, 0f, 0f);
            this.GetComponent<ParticleSystem>().Stop();
            this.GetComponent<ParticleSystem>().Clear();
        }

    }

   /// <summary>
   /// OnCollisionStay runs every physics step while contact lasts. A wall contact that persists
   /// takes 25 off the meter on each step until contact ends.
   /// </summary>
   void OnCollisionStay(Collision col)
    {
        collide_text.text = col.gameObject.name;
        if (col.gameObject.name == "diamond")
        {
            // The outline flag and a 164-frame timer make setscore outline the score text until
            // the timer counts down to zero.
            GlobalVariable.enabletextoutline = 1;
            GlobalVariable.enabletextoutlinetimer = 164;
            Vector3 v = col.transform.position; //saves the location of the object we have just collided into.
            Destroy(col.gameObject);
            Instantiate(points5000, v, Quaternion.identity);
            GlobalVariable.score = GlobalVariable.score + 5000;
            if (GlobalVariable.enablesoundfx == 1)
            {
                this.GetComponent<AudioSource>().clip = Sound2;
                this.GetComponent<AudioSource>().Play();
            }

        }
        else if (col.gameObject.name == "diamond right")
        {
            GlobalVariable.enabletextoutline = 1;
            GlobalVariable.enabletextoutlinetimer = 164;
            GlobalVariable.enabletextoutline = 1;
            GlobalVariable.enabletextoutlinetimer = 164;
            Vector3 v = col.transform.position; //saves the location of the object we have just collided into.
            Destroy(col.gameObject);
            // Same as the plain diamond, except the points marker spawns one unit to the right.
            Instantiate(points5000, new Vector3(v.x + 1f, v.y, v.z), Quaternion.identity);
            GlobalVariable.score = GlobalVariable.score + 5000;
            if (GlobalVariable.enablesoundfx == 1)
            {
                this.GetComponent<AudioSource>().clip = Sound2;
                this.GetComponent<AudioSource>().Play();
            }
        }
        else if (col.gameObject.name == "heart1")
        {
            Vector3 v = col.transform.position; //saves the location of the object we have just collided into.
            Destroy(col.gameObject);
            Instantiate(energyincrease, new Vector3(v.x +1f, v.y, v.z), Quaternion.identity);
            // Each heart adds 25 to extraenergycounter. HealthBar uses it to raise the meter cap
            // above 420 while it counts back down.
            GlobalVariable.extraenergycounter = GlobalVariable.extraenergycounter + 25;
            if (GlobalVariable.enablesoundfx == 1)
            {
                this.GetComponent<AudioSource>().clip = Sound3;
                this.GetComponent<AudioSource>().Play();
            }
        }
        else if (col.gameObject.name == "you win")
        {
             // levelselect is raised before the score scene loads, so ButtonClick opens the next
             // level from there.
             GlobalVariable.levelselect = GlobalVariable.levelselect + 1;
            SceneManager.LoadScene("Score scene");
        }
        else
        {
            Line_Maker.GetComponent<drawline2>().enabled = false;
            GlobalVariable.drawlineenabled = 2;
            GlobalVariable.addPoints_toScore = 0;
            // Moving the collider centre 20 units back along z shifts the sphere's contact shape
            // away. Update sets it back to zero on the next left click.
            this.GetComponent<SphereCollider>().center = new Vector3(0f, 0f, -20f);
            if (GlobalVariable.enablewallparticleffects == 1)
            {
                this.GetComponent<ParticleSystem>().Play();
            }

            if (GlobalVariable.enablewallparticleffects == 1)
            {
                healthbar.GetComponent<UnityEngine.UI.Image>().overrideSprite = Resources.Load<Sprite>("healthbar1 damage 3");
            }
            GlobalVariable.boostmeterposition = GlobalVariable.boostmeterposition - 25;
            if (GlobalVariable.enablesoundfx == 1)
            {
                this.GetComponent<AudioSource>().clip = Sound1;
                this.GetComponent<AudioSource>().Play();
            }
            // A hidden_diamonds object that reaches this branch counts toward diamondcounter,
            // which hiddengameobjects checks against 6.
            if (col.gameObject.tag == "hidden_diamonds")
            {
                GlobalVariable.diamondcounter = GlobalVariable.diamondcounter + 1;
            }
        }
    }
    void OnCollisionExit(Collision col)
    {
        collide_text.text = "Collision is done";
    }

}
