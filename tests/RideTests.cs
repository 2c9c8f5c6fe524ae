/*
 * Drives one freshly built level through simulated frames, mouse presses and key presses, and
 * checks the global counters, the rider's physics and the on-screen text after each step. Each
 * test builds its own Level, and the helpers inherited from HostTest advance frames, add
 * components and report the current scene. Much of the state under test lives in static
 * GlobalVariable fields, so tests set the fields they depend on before the first frame. Scores are
 * compared against a value read partway through a test, so the expected gains do not depend on
 * what the level's setup already added.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>On "Level 1" as the example builds it: riding, drawing, pickups, the meter,
/// rails and the level's end.</summary>
public class RideTests : HostTest
{
	/// <summary>
	/// xUnit constructs the class once per test, so each test gets its own level and no rider state
	/// carries over between tests.
	/// </summary>
	readonly Level level;

	public RideTests() => level = new Level();

	/// <summary>
	/// Read afresh on each access, so it reflects the rider's rigidbody after the latest frame or
	/// direct assignment.
	/// </summary>
	Vector3 Velocity => level.dude.GetComponent<Rigidbody>().velocity;

	[Fact]
	public void RiderMovesScoresWhileHeldAndShowsTheLives()
	{
		// 200 is the starting meter; the first frame drains one, which is why the later
		// expectation starts from 199.
		GlobalVariable.boostmeterposition = 200;
		Player.Frame();
		Assert.Equal(0.1f, level.dude.transform.position.x, 4);
		Assert.Equal("Hello", level.rider.text.text);
		// Only the first two life sprites are expected to be visible.
		Assert.Equal(new[] { true, true, false }, new[] { level.rider.life1, level.rider.life2, level.rider.life3 }
			.Select(life => life.GetComponent<SpriteRenderer>().enabled));
		Assert.True(level.rider.grounded);

		int score = GlobalVariable.score;
		// Holding button 0 for ten frames is expected to add 120 points, twelve per frame, and a
		// net 10 to the meter on top of the 199 left after the first frame.
		Player.Press(0);
		Frames(10);
		Assert.Equal(score + 120, GlobalVariable.score);
		Assert.Equal(199 + 10, GlobalVariable.boostmeterposition);
		// Setting addPoints_toScore to 0 switches that scoring off, so ten more held frames leave
		// the score unchanged.
		GlobalVariable.addPoints_toScore = 0;
		Frames(10);
		Assert.Equal(score + 120, GlobalVariable.score);

		// Moving the ground to layer 0 is enough for the rider to stop being grounded, so the
		// grounded check depends on the ground's layer.
		level.ground.layer = 0;
		Player.Frame();
		Assert.False(level.rider.grounded);
	}

	[Fact]
	public void RiderJumpsOnTheGroundKickflipsInTheAirAndChainsLaterPresses()
	{
		(GlobalVariable.alexselect, GlobalVariable.addPoints_toScore) = (1, 0);
		// With alexselect set to 1 and point scoring off, a click on the ground is a plain jump:
		// vertical speed becomes jumpHeight and no animation trigger fires.
		Player.Frame();
		MouseClick();
		Assert.Equal(level.rider.jumpHeight, Velocity.y);
		Assert.Empty(level.dude.GetComponent<Animator>().triggers);

		// Disabling the ground puts the rider in the air, where the next click fires a kickflip
		// and its message without scoring.
		level.ground.SetActive(false);
		Player.Frame();
		int score = GlobalVariable.score;
		MouseClick();
		Assert.Equal(new[] { "kickflip" }, level.dude.GetComponent<Animator>().triggers);
		Assert.Equal("That's How \nYou Shred!", level.rider.text.text);
		Assert.Equal(score, GlobalVariable.score);
		// After 44 more frames one click still scores nothing, and the click after it adds 25 with
		// the "Totally Awesome!" text.
		Frames(44);
		MouseClick();
		Assert.Equal(score, GlobalVariable.score);
		MouseClick();
		Assert.Equal(("Totally Awesome!", score + 25), (level.rider.text.text, GlobalVariable.score));
		// After 47 frames a Space press chains a second trick: the text gains "X 2" and the score
		// rises by a further 50, to 75 above the start.
		Frames(47);
		Player.PressKey(KeyCode.Space);
		Player.Frame();
		Assert.Equal(("Totally Awesome! X 2", score + 75), (level.rider.text.text, GlobalVariable.score));
		Assert.Equal(" SCORE: " + GlobalVariable.score, level.rider.textScore.text);

		// Touching the ground and leaving it again lets a later Space press score once more, here
		// 25 for 100 in total.
		level.ground.SetActive(true);
		Player.Frame();
		level.ground.SetActive(false);
		Player.Frame();
		Player.PressKey(KeyCode.Space);
		Player.Frame();
		Assert.Equal(score + 100, GlobalVariable.score);

		// A click on the top-right area is expected to score like the key press, adding another
		// 25.
		level.ground.SetActive(true);
		Player.Frame();
		level.ground.SetActive(false);
		Player.Frame();
		Click(Add<toprightclick>());
		Player.Frame();
		Assert.Equal(score + 125, GlobalVariable.score);
		// With velocity zeroed and the ground restored, a frame on the ground leaves vertical
		// speed at zero.
		level.dude.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		level.ground.SetActive(true);
		Player.Frame();
		Assert.Equal(0, Velocity.y);
	}

	[Fact]
	public void KeysAndTheClickAreasFeedTheRider()
	{
		// A gives negative moveSpeed with the sprite flipped, F positive moveSpeed unflipped; each
		// key is released before the next so only one direction is held.
		Player.Frame();
		var body = level.dude.GetComponent<SpriteRenderer>();
		Player.PressKey(KeyCode.A);
		Player.Frame();
		Assert.Equal((-level.rider.moveSpeed, true), (Velocity.x, body.flipX));
		Player.ReleaseKey(KeyCode.A);
		Player.PressKey(KeyCode.F);
		Player.Frame();
		Assert.Equal((level.rider.moveSpeed, false), (Velocity.x, body.flipX));
		Player.ReleaseKey(KeyCode.F);
		Player.PressKey(KeyCode.Space);
		Player.Frame();
		Assert.Equal(level.rider.jumpHeight, Velocity.y);

		// Velocity is zeroed so the click area's effect on x can be read without the jump's
		// leftover speed.
		level.dude.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		var right = Add<rightclick2>();
		Click(right);
		Player.Frame();
		// rightclick2 is expected to push the rider at moveSpeed while rightclick3 stays 0.
		Assert.Equal((level.rider.moveSpeed, 0), (Velocity.x, GlobalVariable.rightclick3));
		right.gameObject.SendMessage("OnMouseUp");
		// toprightclick sets its global to 1 on mouse down and back to 0 on OnMouseUp.
		var top = Add<toprightclick>();
		Click(top);
		Assert.Equal(1, GlobalVariable.toprightclick);
		top.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(0, GlobalVariable.toprightclick);

		// rightclick follows mouse button 0 as read each frame, setting and clearing
		// GlobalVariable.rightclick over one frame each.
		var click = Add<rightclick>();
		Player.Press(0);
		Player.Frame();
		Assert.Equal(1, GlobalVariable.rightclick);
		Player.Release(0);
		Player.Frame();
		Assert.Equal(0, GlobalVariable.rightclick);

		// toprightclick2 is given the rider as fox and a jumpHeight of 6; after one frame the
		// rider takes the pad's x velocity of 2 and a y velocity of 6, and the pad sits 1.5 right
		// of and 0.2 above the rider.
		var pad = Add<Rigidbody>("top right");
		pad.velocity = new Vector3(2, 0, 0);
		var padScript = pad.gameObject.AddComponent<toprightclick2>();
		(padScript.fox, padScript.jumpHeight) = (level.dude, 6);
		Player.Frame();
		Assert.Equal((2f, 6f), (Velocity.x, Velocity.y));
		Assert.Equal(level.dude.transform.position.x + 1.5f, pad.transform.position.x, 4);
		Assert.Equal(level.dude.transform.position.y + 0.2f, pad.transform.position.y, 4);
	}

	[Fact]
	public void LineDrawsWhileHeldStopsOnACrashAndResumesOnTheNextClick()
	{
		// The mouse is at (3, 4) with depth 10; the stored line point keeps x and y but has z 0,
		// and each held frame appends one point.
		Player.mousePosition = new Vector3(3, 4, 10);
		Player.Press(0);
		Frames(3);
		Assert.Equal(3, level.line.positionCount);
		var point = level.line.GetPosition(2);
		Assert.Equal((3f, 4f, 0f), (point.x, point.y, point.z));

		// After a crash against the wall, held frames add no points.
		level.Touch("wall");
		Frames(3);
		Assert.Equal(3, level.line.positionCount);
		// Releasing and pressing again resumes drawing and re-enables scoring; the two frames add
		// one point, bringing the count to four.
		Player.Release(0);
		Player.Frame();
		Player.Press(0);
		Frames(2);
		Assert.Equal((1, 1, 4), (GlobalVariable.drawlineenabled, GlobalVariable.addPoints_toScore, level.line.positionCount));
	}

	[Fact]
	public void PickupsScoreAndACrashCostsMeterUntilTheNextClick()
	{
		Player.Frame();
		var audio = level.sphere.GetComponent<AudioSource>();
		int score = GlobalVariable.score;
		// A diamond is worth 5000, switches the outline flag on, plays the diamond clip and spawns
		// a points5000 clone; Touch's result is expected to compare equal to null.
		Assert.True(level.Touch("diamond") == null);
		Assert.Equal((score + 5000, 1, "diamond"), (GlobalVariable.score, GlobalVariable.enabletextoutline, audio.clip.name));
		Assert.Contains(GameObject.FindGameObjectsWithTag("Untagged"), o => o.name == "points5000(Clone)");
		// The outline and score text follow on the next frame, and after 163 further frames the
		// outline is off again.
		Player.Frame();
		Assert.True(level.scoreText.GetComponent<Outline>().enabled);
		Assert.Equal((score + 5000).ToString(), level.scoreText.text);
		Frames(163);
		Assert.False(level.scoreText.GetComponent<Outline>().enabled);
		level.Touch("diamond right");
		Assert.Equal(score + 10000, GlobalVariable.score);

		// A heart sets extraenergycounter to 25 and plays its own clip.
		level.Touch("heart1");
		Assert.Equal((25, "heart"), (GlobalVariable.extraenergycounter, audio.clip.name));

		// A wall crash costs 25 meter, stops drawing and scoring, moves the sphere collider's
		// centre to z -20, shows the damaged bar, plays the crash clip and particles, and names
		// what was hit.
		int meter = GlobalVariable.boostmeterposition;
		level.Touch("wall");
		Assert.False(level.lineMaker.GetComponent<drawline2>().enabled);
		Assert.Equal((0, meter - 25, -20f), (GlobalVariable.addPoints_toScore, GlobalVariable.boostmeterposition, level.sphere.GetComponent<SphereCollider>().center.z));
		Assert.Equal(("healthbar1 damage 3", "crash"), (level.bar.GetComponent<Image>().overrideSprite.name, audio.clip.name));
		Assert.True(level.sphere.GetComponent<ParticleSystem>().isPlaying);
		Assert.Equal("wall", level.crash.collide_text.text);
		// Both objects carry the hidden_diamonds tag but only the one named diamond raises
		// diamondcounter, so the count depends on the name as well as the tag.
		level.sphere.SendMessage("OnCollisionStay", new Collision(new GameObject("diamond") { tag = "hidden_diamonds" }));
		level.sphere.SendMessage("OnCollisionStay", new Collision(new GameObject("hidden") { tag = "hidden_diamonds" }));
		Assert.Equal(1, GlobalVariable.diamondcounter);

		// A click undoes the crash: bar sprite, collider centre, particles, drawing and scoring
		// all come back.
		MouseClick();
		Assert.Equal("healthbar1", level.bar.GetComponent<Image>().overrideSprite.name);
		Assert.Equal(0f, level.sphere.GetComponent<SphereCollider>().center.z);
		Assert.False(level.sphere.GetComponent<ParticleSystem>().isPlaying);
		Assert.True(level.lineMaker.GetComponent<drawline2>().enabled);
		Assert.Equal(1, GlobalVariable.addPoints_toScore);
	}

	[Fact]
	public void MeterDrainsIsCappedAndRunsOutToTheRestartScreen()
	{
		// 300 drains to 299 in one frame, and the bar's width follows the meter value directly.
		GlobalVariable.boostmeterposition = 300;
		Player.Frame();
		Assert.Equal(299, GlobalVariable.boostmeterposition);
		Assert.Equal(299f, level.bar.GetComponent<RectTransform>().sizeDelta.x);
		// With extraenergycounter at 25, an overfull meter of 600 is expected to settle at 444,
		// written as 420 + 24.
		GlobalVariable.extraenergycounter = 25;
		GlobalVariable.boostmeterposition = 600;
		Player.Frame();
		Assert.Equal(420 + 24, GlobalVariable.boostmeterposition);

		// A music-tagged object kept across scene loads lets the test check that the ebar screen
		// removes it.
		var music = new GameObject("music") { tag = "music" };
		Object.DontDestroyOnLoad(music);
		// At 56 the meter empties over two frames: the first leaves the scene unchanged, the
		// second loads ebar.
		GlobalVariable.boostmeterposition = 56;
		Player.Frame();
		Assert.NotEqual("ebar", Scene);
		Player.Frame();
		Assert.Equal("ebar", Scene);
		Add<ebar>();
		// ebar holds for 300 frames, destroys the music object within them, and moves to the
		// restart screen on the frame after.
		Frames(300);
		Assert.True(music == null);
		Assert.Equal("ebar", Scene);
		Player.Frame();
		Assert.Equal("Restart Screen", Scene);
		// restartscoretext writes the final score into its Text on the next frame.
		var shown = Add<Text>();
		Add<restartscoretext>().text = shown;
		Player.Frame();
		Assert.Equal(GlobalVariable.score.ToString(), shown.text);
	}

	[Fact]
	public void RailGrindScoresUntilTheRiderLeavesAndTheStopCubeEndsTheRide()
	{
		Player.Frame();
		// A collision with an object named Rail makes the rider kinematic; the grind itself starts
		// from a Rail(Clone) collision.
		level.dude.SendMessage("OnCollisionEnter", new Collision(new GameObject("Rail")));
		Assert.True(level.dude.GetComponent<Rigidbody>().isKinematic);
		var rail = new Collision(new GameObject("Rail(Clone)"));
		level.dude.SendMessage("OnCollisionEnter", rail);
		int score = GlobalVariable.score;
		// Ten frames on the rail add 75 points and raise rainbowcounter to 10, one per frame, with
		// the emitter on.
		Frames(10);
		Assert.Equal(score + 75, GlobalVariable.score);
		Assert.Equal(("Grindin, !", 10), (level.grind.text.text, GlobalVariable.rainbowcounter));
		Assert.True(level.grind.theEmitter.enableEmission);
		// After OnCollisionExit with the same collision, further frames add nothing and the
		// emitter stops.
		level.dude.SendMessage("OnCollisionExit", rail);
		Frames(10);
		Assert.Equal(score + 75, GlobalVariable.score);
		Assert.False(level.grind.theEmitter.enableEmission);

		// A RailN grind scores faster, two frames adding 15, and the rider's own particle emission
		// runs only while in contact.
		var railN = new Collision(new GameObject("RailN"));
		level.dude.SendMessage("OnCollisionEnter", railN);
		Frames(2);
		Assert.Equal(score + 90, GlobalVariable.score);
		Assert.True(level.dude.GetComponent<ParticleSystem>().enableEmission);
		level.dude.SendMessage("OnCollisionExit", railN);
		Assert.False(level.dude.GetComponent<ParticleSystem>().enableEmission);

		// The StopCube is destroyed on contact and sets hidediamonds to 1 with its message, and
		// the rider's x stays fixed over the next five frames.
		var cube = new GameObject("StopCube");
		level.dude.SendMessage("OnCollisionEnter", new Collision(cube));
		Assert.Equal((1, "Collect all of the Diamonds"), (GlobalVariable.hidediamonds, level.grind.screentext.text));
		Assert.True(cube == null);
		float x = level.dude.transform.position.x;
		Frames(5);
		Assert.Equal(x, level.dude.transform.position.x);
	}

	[Fact]
	public void ReachingTheEndScoresTheLevelAndLoadsTheNextOrTheWinScreen()
	{
		// Touching you win sets levelselect to 2 and loads the score scene.
		level.Touch("you win");
		Assert.Equal((2, "Score scene"), (GlobalVariable.levelselect, Scene));
		GlobalVariable.boostmeterposition = 60;
		// scorescene raises a meter of 60 to 695 on its first frame.
		Add<scorescene>();
		var next = Add<ButtonClick>();
		Player.Frame();
		Assert.Equal(695, GlobalVariable.boostmeterposition);
		// With levelselect 2 the button loads Level 2; with 6 it sets havewon and loads the win
		// screen instead.
		next.OnButtonPress();
		Assert.Equal("Level 2", Scene);

		GlobalVariable.levelselect = 6;
		next.OnButtonPress();
		Assert.Equal((1, "windemo_screen"), (GlobalVariable.havewon, Scene));
		// The win screen holds for 365 frames and loads the restart screen on the next.
		Add<windemo_screen>();
		Frames(365);
		Assert.Equal("windemo_screen", Scene);
		Player.Frame();
		Assert.Equal("Restart Screen", Scene);
	}
}
