/*
 * Drives a skateboarding player in a Unity scene: input handling, jumps, in-air tricks with
 * scoring, and the on-screen lives. Start runs once to set up the level, take one life and cache
 * components. FixedUpdate then keeps the grounded flag and the lives icons current and advances a
 * step counter. Update reads the grounded flag and that counter to decide, per click, Space press
 * or shared flag, between a ground jump, a single extra air jump and repeatable air tricks. Most
 * state is shared with other scripts through static GlobalVariable fields.
 */
using UnityEngine;

public class Fuck : MonoBehaviour {

	public float moveSpeed;
	public float jumpHeight;

	public Transform groundCheck;
	public float groundCheckRadius;

	public LayerMask whatIsGround;
	
	/// <summary>
	/// Written only by the ground probe in FixedUpdate and read in Update, so Update sees the
	/// result of the latest physics step.
	/// </summary>
	public bool grounded;
	/// <summary>
	/// Set by the first air jump and cleared every frame the player is grounded, which limits each
	/// airborne stretch to one extra jump.
	/// </summary>
	public bool doubleJumped;
	
	private Rigidbody rigidbody;
	private Animator anim;

	public UnityEngine.UI.Text text;
	public UnityEngine.UI.Text textScore;

	int score;
	/// <summary>
	/// Tricks done in a row since the last landing; it scales the trick score and is reset to 0 on
	/// the ground.
	/// </summary>
	int chain;
	/// <summary>
	/// Counts physics steps since the last air jump or trick; a repeat trick needs more than 46 of
	/// them.
	/// </summary>
	int wait;

	public Sprite jessie;
	public Sprite alex;
	public GameObject dude;
	public GameObject life1;
	public GameObject life2;
	public GameObject life3;

	// Use this for initialization
	void Start () {
		// Level 3 switches the music by setting the wanted track first and then calling the
		// component on the object tagged "music", so that tag must exist in that scene.
		if (GlobalVariable.levelselect == 3) {
			GlobalVariable.changemusictrack = 2;
			GameObject.FindGameObjectWithTag ("music").GetComponent<playmusicscript> ().Changemusictrack ();
		}
		if (GlobalVariable.linemode == 1) {
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}
		// Each time this component starts, a life is taken: a run begun from the main menu with 3
		// lives shows 2 icons.
		GlobalVariable.playerlives = GlobalVariable.playerlives - 1;
		
		this.text.text = "Hello";
		
		anim = GetComponent<Animator>();
		rigidbody = GetComponent<Rigidbody>();
		
		doubleJumped = false;

	
	}

	void OnMouseDown() {
	
		}
	
	void FixedUpdate(){
	
		// Holding the mouse earns points only while addPoints_toScore is 1: 12 points and 2 meter
		// units for each physics step it is held.
		if(Input.GetMouseButton(0) && GlobalVariable.addPoints_toScore == 1)
		{
			GlobalVariable.score += 12;
			GlobalVariable.boostmeterposition += 2;
		}
		
		// Shows one icon per remaining life; with 2 lives, life1 and life2 are on and life3 is
		// off, and with 0 or fewer all three are off.
		if (GlobalVariable.playerlives == 3) {
			life1.GetComponent<SpriteRenderer>().enabled = true;
			life2.GetComponent<SpriteRenderer>().enabled = true;
			life3.GetComponent<SpriteRenderer>().enabled = true;
		}
		if (GlobalVariable.playerlives == 2) {
			life1.GetComponent<SpriteRenderer>().enabled = true;
			life2.GetComponent<SpriteRenderer>().enabled = true;
			life3.GetComponent<SpriteRenderer>().enabled = false;
		}
		if (GlobalVariable.playerlives == 1) {
			life1.GetComponent<SpriteRenderer>().enabled = true;
			life2.GetComponent<SpriteRenderer>().enabled = false;
			life3.GetComponent<SpriteRenderer>().enabled = false;
		}
		if (GlobalVariable.playerlives <= 0) {
			life1.GetComponent<SpriteRenderer>().enabled = false;
			life2.GetComponent<SpriteRenderer>().enabled = false;
			life3.GetComponent<SpriteRenderer>().enabled = false;
		}
		
		
		wait++;
		
		Debug.Log ("object: ");
		
		// Grounded means any collider on the whatIsGround layers lies within groundCheckRadius of
		// groundCheck.
		Collider[] groundObjects = Physics.OverlapSphere(groundCheck.position, groundCheckRadius, whatIsGround);
		
			if(groundObjects.Length != 0){
		
				Debug.Log ("object: skatefox)");
				grounded = true;
			
			}
			else if(groundObjects.Length == 0){
		
				Debug.Log ("object: skatefox in the air!)");
				grounded = false;
			
			}
		
	}

	void Update () {
		
	// The three checks below run in order within one click, so a single click can take only one
	// action: grounded gives a jump, a first click in the air gives the extra jump, and a later
	// click gives a trick.
	if(Input.GetMouseButtonDown(0))
		{
			if(grounded)
			{
				
				// The Vector2 becomes a Vector3 with z set to 0, keeping horizontal speed and
				// replacing vertical speed with jumpHeight.
				rigidbody.velocity = new Vector2(GetComponent<Rigidbody>().velocity.x, jumpHeight);
				GlobalVariable.rightclick = 0;
			}
			
			if(!doubleJumped && !grounded)
			{	
				if(GlobalVariable.alexselect == 1){
				anim.SetTrigger("kickflip");
				}
				else if(GlobalVariable.jessieselect == 1){
					anim.SetTrigger("jessiekickflip");
				}
				
				// Makes the message visible at once, and the call at the end of this block fades
				// it out over one second, ignoring time scale.
				text.CrossFadeAlpha(255.0f, 0.005f, true);
				text.resizeTextMaxSize = 20; 
				
				if(GlobalVariable.alexselect == 1){
					text.text = "That's How \nYou Shred!";
				}
				else if(GlobalVariable.jessieselect == 1){
					text.text = "Catchin' some \n Air!";
				}

				textScore.text = " SCORE: " + GlobalVariable.score;
				
				text.CrossFadeAlpha(0.0f, 1, true);

			
				rigidbody.velocity = new Vector2(GetComponent<Rigidbody>().velocity.x, jumpHeight);
				doubleJumped = true;
				// Resetting wait here also keeps the trick check below from firing in the same
				// click, since it needs wait above 46.
				wait = 0;
				GlobalVariable.rightclick = 0;
				
			}
			
			
			if(doubleJumped && !grounded)
			{	if(wait > 46){
				
				if(GlobalVariable.alexselect == 1){
					anim.SetTrigger("kickflip");
				}
				else if(GlobalVariable.jessieselect == 1){
					anim.SetTrigger("jessiekickflip");
				}
					
					
					chain++;
					// The score grows with the chain: the first trick adds 25, the second 50 and
					// the third 75, for 150 in all.
					GlobalVariable.score += 25 *chain;
					
					
					text.CrossFadeAlpha(255.0f, 0.005f, true);
					
					if(chain == 1){
						text.text = "Totally Awesome!";
					}
					else if(chain > 1){
						text.text = "Totally Awesome! X " + chain;
					}
					
					textScore.text = " SCORE: " + GlobalVariable.score;
					text.CrossFadeAlpha(0.0f, 1, true);

				
				doubleJumped = true;
				wait = 0;
				}
				GlobalVariable.rightclick = 0;
			}
		}
	
		//move right
		if(GlobalVariable.rightclick3 == 1){
		// rightclick3 is a one-shot request set outside this class: it sets rightward speed for
		// one frame and is then cleared.
		GetComponent<SpriteRenderer>().flipX = false;
		rigidbody.velocity = new Vector2(moveSpeed, GetComponent<Rigidbody>().velocity.y); 
		GlobalVariable.rightclick3 = 0;
		}
	
		
		
		// A grounded jump clears the flag, so the air-jump check just below cannot also use it in
		// the same frame.
		if(GlobalVariable.toprightclick == 1 && grounded)
		{
			
			rigidbody.velocity = new Vector2(GetComponent<Rigidbody>().velocity.x, jumpHeight);
			GlobalVariable.toprightclick = 0;
		}
		
		if(GlobalVariable.toprightclick == 1 && !doubleJumped && !grounded)
		{	
			if(GlobalVariable.alexselect == 1){
			anim.SetTrigger("kickflip");
			}
			else if(GlobalVariable.jessieselect == 1){
				anim.SetTrigger("jessiekickflip");
			}
			// The extra air jump triggered by the flag or by Space adds 25 points; the same jump
			// by mouse click adds none.
			GlobalVariable.score += 25;
			
			text.CrossFadeAlpha(255.0f, 0.005f, true);
			text.resizeTextMaxSize = 20; 
			
				if(GlobalVariable.alexselect == 1){
					text.text = "That's How \nYou Shred!";
				}
				else if(GlobalVariable.jessieselect == 1){
					text.text = "Catchin' some \n Air!";
				}
			
			textScore.text = " SCORE: " + GlobalVariable.score;
			
				text.CrossFadeAlpha(0.0f, 1, true);

			
			rigidbody.velocity = new Vector2(GetComponent<Rigidbody>().velocity.x, jumpHeight);
			doubleJumped = true;
			wait = 0;
			GlobalVariable.rightclick = 0;
			GlobalVariable.toprightclick = 0;
			
		}
		
		// This runs after the input checks, so a landing frame can still jump from the ground
		// before the air state and chain are reset.
		if(grounded){
			doubleJumped = false;
			chain = 0;
		}
		
		//move right
		if(Input.GetKey(KeyCode.F))
		{
			// Holding F or A sets horizontal speed directly each frame and flips the sprite to
			// face the direction of travel.
			GetComponent<SpriteRenderer>().flipX = false;
			rigidbody.velocity = new Vector2(moveSpeed, GetComponent<Rigidbody>().velocity.y);
			
		}
		
		//move left
		if(Input.GetKey(KeyCode.A))
		{
			GetComponent<SpriteRenderer>().flipX = true;
			rigidbody.velocity = new Vector2(-moveSpeed, GetComponent<Rigidbody>().velocity.y);
		}
		
		//jump/doublejump
		if(Input.GetKeyDown("space"))
		{
			// Space follows the same three-step order as the mouse click above.
			if(grounded)
			{
				
				rigidbody.velocity = new Vector2(GetComponent<Rigidbody>().velocity.x, jumpHeight);
				GlobalVariable.rightclick = 0;
			}
			
			if(!doubleJumped && !grounded)
			{	
				if(GlobalVariable.alexselect == 1){
				anim.SetTrigger("kickflip");
				}
				else if(GlobalVariable.jessieselect == 1){
					anim.SetTrigger("jessiekickflip");
				}
				
				GlobalVariable.score += 25;
				
				text.CrossFadeAlpha(255.0f, 0.005f, true);
				text.resizeTextMaxSize = 20; 
				
				if(GlobalVariable.alexselect == 1){
					text.text = "That's How \nYou Shred!";
				}
				else if(GlobalVariable.jessieselect == 1){
					text.text = "Catchin' some \n Air!";
				}

				textScore.text = " SCORE: " + GlobalVariable.score;
				
				text.CrossFadeAlpha(0.0f, 1, true);

			
				rigidbody.velocity = new Vector2(GetComponent<Rigidbody>().velocity.x, jumpHeight);
				doubleJumped = true;
				wait = 0;
				GlobalVariable.rightclick = 0;
				
			}
			
			
			if(doubleJumped && !grounded)
			{	if(wait > 46){
				
				if(GlobalVariable.alexselect == 1){
					anim.SetTrigger("kickflip");
				}
				else if(GlobalVariable.jessieselect == 1){
					anim.SetTrigger("jessiekickflip");
				}
					
					
					chain++;
					GlobalVariable.score += 25 *chain;
					
					
					text.CrossFadeAlpha(255.0f, 0.005f, true);
					
					if(chain == 1){
						text.text = "Totally Awesome!";
					}
					else if(chain > 1){
						text.text = "Totally Awesome! X " + chain;
					}
					
					textScore.text = " SCORE: " + GlobalVariable.score;
					text.CrossFadeAlpha(0.0f, 1, true);

				
				doubleJumped = true;
				wait = 0;
				}
				GlobalVariable.rightclick = 0;
			}
		}
		
	}
	
}
