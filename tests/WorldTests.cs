/*
 * Builds small scenes by hand, wiring each script's public fields directly, and checks the trick
 * guide, the side-spin counter, the rail pattern spawner, the hidden diamonds, platform
 * pass-through and the scenery scripts frame by frame. Collisions and triggers are delivered with
 * SendMessage, using a Collision that wraps the other object. Scripts exchange state mostly
 * through static GlobalVariable fields, so several tests assert on those fields instead of on the
 * objects themselves.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The trick guide, rail patterns, hidden diamonds, platforms and scenery.</summary>
public class WorldTests : HostTest
{
	/// <summary>
	/// Delivers a collision to the script's own object from the given other object, the way every
	/// contact in this class is simulated.
	/// </summary>
	static void Enter(Component script, GameObject other) => script.gameObject.SendMessage("OnCollisionEnter", new Collision(other));

	[Fact]
	public void TrickGuideShowsTheMarkersWhileHeldAndScoresCompletedPatterns()
	{
		// The trickbutton field called name holds a Text; clicking the button shows Trick Guide On
		// and sets overlay to 1.
		var button = Add<Button>("trick guide").gameObject.AddComponent<trickbutton>();
		button.startbutton = button.GetComponent<Button>();
		button.name = Add<Text>("label");
		Player.Frame();
		button.startbutton.onClick.Invoke();
		Assert.Equal(("Trick Guide On", 1), (button.name.text, GlobalVariable.overlay));

		Add<Camera>("Main Camera").gameObject.tag = "MainCamera";
		var dude = Add<Animator>("dude").gameObject;
		var text = Add<Text>("trick text");
		var score = Add<Text>("score");
		var detector = Add<TrickDetector>();
		detector.trick = new GameObject("trick");
		var names = new[] { "top", "right", "bottom", "left" };
		// markers keeps the order top, right, bottom, left, leftspin, rightspin, which the index
		// sequences below rely on.
		var crosses = names.Select(n => Add<SpriteRenderer>(n).gameObject.AddComponent<MoveGlow>()).ToArray<MonoBehaviour>();
		var left = Add<SpriteRenderer>("leftspin").gameObject.AddComponent<MoveGlow2>();
		var right = Add<SpriteRenderer>("rightspin").gameObject.AddComponent<MoveGlow3>();
		var markers = crosses.Append(left).Append(right).Select(m => m.gameObject).ToArray();
		// dynamic assignment sets fields by name, so every marker script and the detector get the
		// same six marker references, and only the marker scripts also get the rider and the two
		// texts.
		foreach (dynamic glow in markers.Select(m => m.GetComponent<MonoBehaviour>()).Append(detector))
		{
			(glow.topcross, glow.rightcross, glow.bottomcross, glow.leftcross, glow.leftspin, glow.rightspin) =
				(markers[0], markers[1], markers[2], markers[3], markers[4], markers[5]);
			if (glow is not TrickDetector) (glow.dude, glow.displaytext, glow.textScore) = (dude, text, score);
		}
		Renderer Marker(int i) => markers[i].GetComponent<Renderer>();
		// The markers stay hidden until button 0 is held and hide again once it is released.
		Player.Frame();
		Assert.All(markers, m => Assert.False(m.GetComponent<Renderer>().enabled));
		Player.Press(0);
		Player.Frame();
		Assert.All(markers, m => Assert.True(m.GetComponent<Renderer>().enabled));

		// Entering top, right and bottom is a partial pattern that turns the last marker red and
		// scores nothing; left completes the Front Flip for 750 and resets every marker to white.
		GlobalVariable.score = 0;
		foreach (int i in new[] { 0, 1, 2 }) markers[i].SendMessage("OnMouseEnter");
		Assert.Equal((Color.red, 0), (Marker(2).material.color, GlobalVariable.score));
		markers[3].SendMessage("OnMouseEnter");
		Assert.Equal(("Front Flip!", 750, "FOXY SCORE: 750"), (text.text, GlobalVariable.score, score.text));
		Assert.All(markers, m => Assert.Equal(Color.white, m.GetComponent<Renderer>().material.color));

		// With alexselect 1 the leftspin, rightspin, leftspin sequence scores another 750 and
		// fires the sidespin trigger.
		GlobalVariable.alexselect = 1;
		foreach (int i in new[] { 4, 5, 4 }) markers[i].SendMessage("OnMouseEnter");
		Assert.Equal(("front side spin!", 1500), (text.text, GlobalVariable.score));
		Assert.Equal(new[] { "sidespin" }, dude.GetComponent<Animator>().triggers);
		Assert.Equal(Color.white, Marker(4).material.color);

		Player.Release(0);
		Player.Frame();
		Assert.All(markers, m => Assert.False(m.GetComponent<Renderer>().enabled));
	}

	[Fact]
	public void SideSpinCountsThreeContactsAndAddsRotationsInOneHold()
	{
		var dude = Add<Animator>("dude").gameObject;
		var spin = Add<sidespin>();
		spin.dude = dude;
		spin.text = Add<Text>();
		// Each contact is an exit followed by two enters from the rider, and the batch ends with
		// one frame.
		void Contacts(int count)
		{
			for (int i = 0; i < count; i++)
			{
				spin.gameObject.SendMessage("OnCollisionExit");
				Enter(spin, dude);
				Enter(spin, dude);
			}
			Player.Frame();
		}
		Player.Frame();
		// Two contacts fire nothing; the third shows frontspin!.
		Contacts(2);
		Assert.Empty(dude.GetComponent<Animator>().triggers);
		Contacts(1);
		Assert.Equal("frontspin!", spin.text.text);
		// Each further batch of three in the same hold appends a rotation, 360, 540, then 720,
		// which repeats at 720; each completed spin fires one jessiesidespin trigger, five in all.
		Contacts(3);
		Contacts(3);
		Contacts(3);
		Contacts(3);
		Assert.Equal("frontspin! + frontspin*360 + frontspin*540 + frontspin*720 + frontspin*720", spin.text.text);
		Assert.Equal(5, dude.GetComponent<Animator>().triggers.Count(t => t == "jessiesidespin"));
		// A click starts a new hold, so the next spin shows the plain text again.
		MouseClick();
		Contacts(3);
		Assert.Equal("frontspin!", spin.text.text);
	}

	[Fact]
	public void RailPatternsSpawnOncePerTriggerAndReturnToPatternZeroAfterFive()
	{
		// Fills every GameObject field with a fresh object named after the field; box fields are
		// untagged and placed at x = 0, 1, 2 and onward in field order, the rest are tagged piece
		// so their clones can be found.
		CreateRails Rails()
		{
			var rails = Add<CreateRails>("rails");
			float x = 0;
			foreach (var field in typeof(CreateRails).GetFields().Where(f => f.FieldType == typeof(GameObject)))
				field.SetValue(rails, new GameObject(field.Name) { tag = field.Name.StartsWith("box") ? "Untagged" : "piece" });
			foreach (var box in typeof(CreateRails).GetFields().Where(f => f.Name.Contains("box")))
				((GameObject)box.GetValue(rails)).transform.position = new Vector3(x++, 0, 0);
			return rails;
		}
		// Lists spawned pieces as name@x; only clones end in (Clone), so the templates are left
		// out.
		string[] Spawned() => GameObject.FindGameObjectsWithTag("piece").Where(o => o.name.EndsWith("(Clone)"))
			.Select(o => o.name + "@" + o.transform.position.x).ToArray();

		var first = Rails();
		// Two trigger calls, one with the rails' own collider and one with no argument, spawn
		// pattern 0 only once, placing six pieces on boxes 0 to 5.
		first.gameObject.SendMessage("OnTriggerEnter", first.GetComponent<Collider>());
		first.gameObject.SendMessage("OnTriggerEnter");
		Assert.Equal(new[] { "obj(Clone)@0", "obj2(Clone)@1", "obj3(Clone)@2", "obj4(Clone)@3", "obj5(Clone)@4", "obj7(Clone)@5" }, Spawned());

		// A meter of 100 reads 0 after one frame; set to 100 again, two frames later the pattern
		// has moved to 1 and the meter reads -650.
		GlobalVariable.boostmeterposition = 100;
		Player.Frame();
		Assert.Equal(0, GlobalVariable.boostmeterposition);
		GlobalVariable.boostmeterposition = 100;
		Frames(2);
		Assert.Equal((1, -650), (GlobalVariable.whichpattern, GlobalVariable.boostmeterposition));

		// After Player.Reset a new spawner places pattern 1 on boxes 5 to 9; the names are sorted
		// so the check does not depend on search order.
		Player.Reset();
		var second = Rails();
		second.gameObject.SendMessage("OnTriggerEnter");
		Assert.Equal(new[] { "obj10(Clone)@8", "obj5(Clone)@9", "obj7(Clone)@5", "obj8(Clone)@6", "obj9(Clone)@7" }, Spawned().OrderBy(n => n));
		// Three more triggers leave pattern 1 with howmanytimes at 4, and the fifth returns to
		// pattern 0, clears howmanytimes and the meter, and sets another flag to 1.
		for (int i = 2; i <= 4; i++) Rails().gameObject.SendMessage("OnTriggerEnter");
		Assert.Equal((1, 4), (GlobalVariable.whichpattern, GlobalVariable.howmanytimes));
		Rails().gameObject.SendMessage("OnTriggerEnter");
		Assert.Equal((0, 0, 0, 1), (GlobalVariable.whichpattern, GlobalVariable.howmanytimes, GlobalVariable.boostmeterposition, GlobalVariable.fuckthis));
	}

	[Fact]
	public void HiddenDiamondsShowOnCueAndSevenHitsFreeTheRider()
	{
		// The two tagged diamonds exist before the script's first frame, which hides them;
		// FindGameObjectsWithTag skips inactive objects, so the empty result confirms it.
		var diamonds = new[] { new GameObject("d1") { tag = "hidden_diamonds" }, new GameObject("d2") { tag = "hidden_diamonds" } };
		var hidden = Add<hiddengameobjects>();
		hidden.rail = new GameObject("Rail");
		hidden.dude = Add<Rigidbody>("dude").gameObject;
		hidden.dude.GetComponent<Rigidbody>().isKinematic = true;
		Player.Frame();
		Assert.Empty(GameObject.FindGameObjectsWithTag("hidden_diamonds"));
		// Setting hidediamonds to 1 shows them again and moves the flag on to 2.
		GlobalVariable.hidediamonds = 1;
		Player.Frame();
		Assert.Equal(diamonds, GameObject.FindGameObjectsWithTag("hidden_diamonds"));
		Assert.Equal(2, GlobalVariable.hidediamonds);

		// Six diamonds do nothing; seven deactivate the rail, make the rider non-kinematic, switch
		// rail grinding on and take 11 off the counter, leaving -4.
		GlobalVariable.diamondcounter = 6;
		Player.Frame();
		Assert.True(hidden.rail.activeSelf);
		GlobalVariable.diamondcounter = 7;
		Player.Frame();
		Assert.False(hidden.rail.activeSelf);
		Assert.False(hidden.dude.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal((1, -4), (GlobalVariable.enablerailgrind, GlobalVariable.diamondcounter));
		// Rail grinding switches itself off within 101 frames, and reaching seven again switches
		// it back on.
		Frames(101);
		Assert.Equal(0, GlobalVariable.enablerailgrind);
		GlobalVariable.diamondcounter = 7;
		Player.Frame();
		Assert.Equal(1, GlobalVariable.enablerailgrind);
	}

	[Fact]
	public void PlatformLetsTheRiderThroughWhileSomethingIsInside()
	{
		// While the zone holds the platform's collider the platform becomes a trigger, and it
		// turns solid again after the exit and a frame.
		var platform = Add<Collider>("platform").gameObject.AddComponent<platformpassthrough>();
		var zone = Add<unsolid>("zone");
		Player.Frame();
		zone.gameObject.SendMessage("OnTriggerEnter", platform.c);
		Player.Frame();
		Assert.True(platform.c.isTrigger);
		zone.gameObject.SendMessage("OnTriggerExit", platform.c);
		Player.Frame();
		Assert.False(platform.c.isTrigger);
	}

	[Fact]
	public void SceneryFadesRemovesSpinsAndFollows()
	{
		var fade = Add<SpriteRenderer>("fade");
		fade.gameObject.AddComponent<fadethegraphic>();
		var short_lived = Add<deleteobject>();
		var long_lived = Add<deleteobject2>();
		var sweep = Add<rotate_top>();
		var spin = Add<rotateobject>();
		var back = Add<rotateobject2>();
		var sphere = new GameObject("Sphere");
		sphere.transform.position = new Vector3(5, 2, 0);
		var follower = Add<attach>();
		follower.Sphere = sphere;
		var near = Add<toofaraway>();
		var far = Add<toofaraway>();
		(near.obj, far.obj) = (sphere, sphere);
		far.transform.position = new Vector3(-496, 0, 0);

		// Every scenery script is checked at the frame where its effect lands, within one
		// 751-frame run.
		float low = 0, high = 0;
		for (int step = 1; step <= 751; step++)
		{
			Player.Frame();
			low = System.Math.Min(low, sweep.transform.eulerAngles.z);
			high = System.Math.Max(high, sweep.transform.eulerAngles.z);
			// The fade reaches zero alpha on the 29th frame.
			if (step == 28) Assert.True(fade.color.a > 0);
			if (step == 29) Assert.True(fade.color.a <= 0);
			// attach keeps the follower one unit left of the sphere at its height; toofaraway
			// destroys the copy at x -496 on the first frame but keeps the one near the sphere.
			if (step == 1) Assert.Equal((4f, 2f), (follower.transform.position.x, follower.transform.position.y));
			if (step == 1) Assert.True(far == null && near != null);
			// Both spinners turn 3.45 degrees a frame, in opposite directions.
			if (step == 10) Assert.Equal(34.5f, spin.transform.eulerAngles.z, 3);
			if (step == 10) Assert.Equal(-34.5f, back.transform.eulerAngles.z, 3);
			// deleteobject lasts 200 frames and deleteobject2 750, each gone on the following
			// frame.
			if (step == 200) Assert.True(short_lived != null);
			if (step == 201) Assert.True(short_lived == null);
			if (step == 750) Assert.True(long_lived != null);
		}
		Assert.True(long_lived == null);
		// rotate_top is expected to swing between -18 and 18 degrees.
		Assert.Equal(-18, low, 0);
		Assert.Equal(18, high, 0);
	}
}
