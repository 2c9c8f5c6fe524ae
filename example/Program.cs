// The host's part, which Unity plays in the game: on the stand-in stubs/UnityEngine, it builds each scene
// a run passes through with the game's own scripts, sends the clicks and contacts, and steps the frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		// The music object is built before any scene is loaded; LoadScene later destroys it unless
		// something has marked it kept.
		var music = new GameObject("music") { tag = "music" };
		music.AddComponent<AudioSource>();
		music.AddComponent<playmusicscript>();
		// One frame runs Start on playmusicscript before the click below loads a scene.
		Player.Frame();
		// SendMessage calls OnMouseDown directly, as a mouse click on the button would; playbutton
		// loads "Level 1", and that load destroys every object not kept, the play object included.
		new GameObject("play").AddComponent<playbutton>().gameObject.SendMessage("OnMouseDown");

		// Level is built only after the load, because anything built earlier would be destroyed
		// with the old scene.
		var level = new Level();
		string scene = SceneManager.GetActiveScene().name;
		// The loop runs until a script loads "Restart Screen"; frame counts the passes from 1,
		// with one Player.Frame in each.
		for (int frame = 1; scene != "Restart Screen"; frame++)
		{
			// Input is set before that pass's Frame, so the button is held through the Frames of
			// passes 1 to 119, and GetMouseButtonDown is true only in pass 1, since Frame clears
			// the down set at its end. The mouse stays at (0, 0, 0), so each point drawline2 adds
			// is the camera's position, (0, 0, -10).
			if (frame == 1) Player.Press(0);
			if (frame == 120) Player.Release(0);
			// Each Touch makes a fresh object of that name and sends OnCollisionStay to collide on
			// the sphere, ahead of that pass's Frame.
			if (frame == 151) level.Touch("diamond");
			if (frame == 201) level.Touch("wall");
			Player.Frame();
			// changed compares the scene name from before this Frame with the one after it.
			bool changed = scene != SceneManager.GetActiveScene().name;
			scene = SceneManager.GetActiveScene().name;
			// A load leaves no objects of the new scene, so the host adds the ebar script itself
			// when that scene begins.
			if (changed && scene == "ebar") new GameObject("ebar").AddComponent<ebar>();
			// Prints on a scene change, on every 50th pass and on the two contact passes.
			if (changed || frame % 50 == 0 || frame == 151 || frame == 201)
				Console.WriteLine($"frame {frame}: score {GlobalVariable.score}, meter {GlobalVariable.boostmeterposition}, " +
					$"line points {level.line.positionCount}, last contact \"{level.crash.collide_text.text}\", scene {scene}");
		}

		// The Restart Screen objects are built after the loop; the one Frame below lets
		// restartscoretext run Start and Update against this Text before it is printed.
		var shown = new GameObject("score").AddComponent<Text>();
		new GameObject("restart").AddComponent<restartscoretext>().text = shown;
		Player.Frame();
		Console.WriteLine("Restart Screen shows the score " + shown.text);
	}
}

/// <summary>"Level 1" as its scene builds it: the objects, and the fields the inspector assigns.</summary>
public class Level
{
	/// <summary>
	/// Kept as fields so a host can read or drive them after the build, as the tests do with
	/// sphere, bar and dude.
	/// </summary>
	public GameObject dude, ground, lineMaker, bar, sphere;
	public Fuck rider;
	public railgrind grind;
	public LineRenderer line;
	public collide crash;
	public Text scoreText;

	public Level()
	{
		// Tagged "MainCamera" so Camera.main finds it; at z = -10, ScreenToWorldPoint adds this
		// position to every screen point.
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);

		dude = new GameObject("dude");
		dude.AddComponent<Rigidbody>();
		dude.AddComponent<Animator>();
		dude.AddComponent<SpriteRenderer>();
		dude.AddComponent<ParticleSystem>();
		dude.AddComponent<TrailRenderer>();
		grind = dude.AddComponent<railgrind>();
		grind.text = NewText("trick text");
		grind.textScore = NewText("score");
		grind.screentext = NewText("screen text");
		grind.theEmitter = new GameObject("grind emitter").AddComponent<ParticleSystem>();
		rider = dude.AddComponent<Fuck>();
		// rider and grind write to the same two Text objects, and crash below to the same trick
		// text.
		rider.text = grind.text;
		rider.textScore = grind.textScore;
		rider.dude = dude;
		rider.life1 = new GameObject("life1").AddComponent<SpriteRenderer>().gameObject;
		rider.life2 = new GameObject("life2").AddComponent<SpriteRenderer>().gameObject;
		rider.life3 = new GameObject("life3").AddComponent<SpriteRenderer>().gameObject;
		rider.moveSpeed = 5;
		rider.jumpHeight = 8;
		rider.groundCheck = new GameObject("groundCheck").transform;
		rider.groundCheckRadius = 0.2f;
		// Bit 8 matches ground's layer 8: OverlapSphere tests mask & (1 << layer), 256 & 256 =
		// 256, so ground's Collider is found when it lies within 0.2 of groundCheck; both sit at
		// the origin, distance 0.
		rider.whatIsGround = 1 << 8;
		ground = new GameObject("ground") { layer = 8 };
		ground.AddComponent<Collider>();

		lineMaker = new GameObject("Line_Maker");
		line = lineMaker.AddComponent<LineRenderer>();
		lineMaker.AddComponent<drawline2>();
		// Line_Maker points back to its own object.
		lineMaker.AddComponent<ClickEnableLineMaker>().Line_Maker = lineMaker;

		bar = new GameObject("boost bar");
		bar.AddComponent<Image>();
		bar.AddComponent<RectTransform>();
		// healthenergybar is the bar's own object.
		bar.AddComponent<HealthBar>().healthenergybar = bar;

		sphere = new GameObject("Sphere");
		sphere.AddComponent<SphereCollider>();
		sphere.AddComponent<ParticleSystem>();
		sphere.AddComponent<AudioSource>();
		crash = sphere.AddComponent<collide>();
		crash.dude = dude;
		crash.sphere = sphere;
		crash.text = grind.text;
		crash.collide_text = NewText("collide text");
		crash.Line_Maker = lineMaker;
		crash.healthbar = bar;
		crash.points5000 = new GameObject("points5000");
		crash.energyincrease = new GameObject("energy increase");
		crash.Sound1 = new AudioClip { name = "crash" };
		crash.Sound2 = new AudioClip { name = "diamond" };
		crash.Sound3 = new AudioClip { name = "heart" };

		scoreText = NewText("score text");
		scoreText.gameObject.AddComponent<Outline>();
		scoreText.gameObject.AddComponent<setscore>().text = scoreText;
	}

	/// <summary>A contact of the sphere with a new object of that name, as the physics would send it.</summary>
	public GameObject Touch(string name)
	{
		// The new object stays in the scene; its name is what collide can read through
		// Collision.gameObject.
		var other = new GameObject(name);
		sphere.SendMessage("OnCollisionStay", new Collision(other));
		return other;
	}

	static Text NewText(string name) => new GameObject(name).AddComponent<Text>();
}
