/*
 * Checks the menu and option scripts by building each screen's objects by hand, clicking through
 * OnMouseDown or a button's onClick.Invoke, stepping frames, and comparing GlobalVariable and the
 * active scene afterwards. HostTest's constructor clears objects, input and scene and restores
 * GlobalVariable's first values, so each test sets only the globals it tests. Where a script's
 * Start must run first, one Player.Frame comes before the first click. Level builds the whole
 * Level 1 scene when an option has to be seen acting in play.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The name, the menus, the options and what they rule.</summary>
public class MenuTests : HostTest
{
	[Fact]
	public void NameEntryBuildsTheNameUpToEightLettersAndStartStoresIt()
	{
		var name = Add<Text>("name");
		name.text = "ENTER NAME";
		var sparkles = Add<ParticleSystem>("sparkles");
		var up = new Sprite();
		var pressed = new Sprite();
		switchletter Tile(string letter)
		{
			var tile = Add<SpriteRenderer>(letter).gameObject.AddComponent<switchletter>();
			tile.sprite1 = up;
			tile.sprite2 = pressed;
			tile.particle1 = sparkles;
			tile.name = name;
			return tile;
		}
		var a = Tile("a");
		var e = Tile("E");
		var del = Add<Button>("delete").gameObject.AddComponent<delete>();
		del.delbutton = del.GetComponent<Button>();
		del.name = name;
		del.particle1 = sparkles;
		var go = Add<Button>("start").gameObject.AddComponent<start>();
		go.startbutton = go.GetComponent<Button>();
		go.name = name;
		// This frame runs Start on every script here before any click or Invoke.
		Player.Frame();
		Assert.False(sparkles.enableEmission);

		// The tile named "a" gives "A" on the name, turns the sparkles on and shows the pressed
		// sprite until OnMouseUp.
		Click(a);
		Assert.Equal("A", name.text);
		Assert.True(sparkles.enableEmission);
		Assert.Same(pressed, a.GetComponent<SpriteRenderer>().sprite);
		a.gameObject.SendMessage("OnMouseUp");
		Assert.Same(up, a.GetComponent<SpriteRenderer>().sprite);
		// Eight more clicks offer nine letters in all, but the name stops at eight: "A" and seven
		// Es.
		for (int i = 0; i < 8; i++) Click(e);
		Assert.Equal("AEEEEEEE", name.text);

		// One delete drops the last letter; seven more empty the name, and only then do the
		// sparkles stop and letterpress return to 0.
		del.delbutton.onClick.Invoke();
		Assert.Equal("AEEEEEE", name.text);
		for (int i = 0; i < 7; i++) del.delbutton.onClick.Invoke();
		Assert.Equal("", name.text);
		Assert.False(sparkles.enableEmission);
		Assert.Equal(0, GlobalVariable.letterpress);

		Click(e);
		// With the name "E", start stores it, clears namenotentered and goes on to character
		// select.
		go.startbutton.onClick.Invoke();
		Assert.Equal("E", GlobalVariable.name);
		Assert.Equal(0, GlobalVariable.namenotentered);
		Assert.Equal("Character Select Screen", Scene);
	}

	[Fact]
	public void CharacterSelectGivesDefaultNamesOnlyWhenNoNameWasEntered()
	{
		var go = Add<Button>("start").gameObject.AddComponent<start>();
		go.startbutton = go.GetComponent<Button>();
		go.name = Add<Text>("name");
		Player.Frame();
		// The name Text starts empty, so start marks that no name was entered.
		go.startbutton.onClick.Invoke();
		Assert.Equal(1, GlobalVariable.namenotentered);

		// With namenotentered at 1 each character sets its default name, its own select flag,
		// clears the other one and loads its level.
		Click(Add<alexcharacterselect>());
		Assert.Equal(("ALEX", 1, 0, "AlexLevel"), (GlobalVariable.name, GlobalVariable.alexselect, GlobalVariable.jessieselect, Scene));
		Click(Add<jessiecharacterselect>());
		Assert.Equal(("JESSIE", 0, 1, "JessieLevel"), (GlobalVariable.name, GlobalVariable.alexselect, GlobalVariable.jessieselect, Scene));

		// Once a name counts as entered, a character choice leaves it as it is.
		GlobalVariable.namenotentered = 0;
		GlobalVariable.name = "SKY";
		Click(Add<alexcharacterselect>());
		Assert.Equal("SKY", GlobalVariable.name);
	}

	[Fact]
	public void MenuButtonsSetTheRunAndLoadTheirScenes()
	{
		GlobalVariable.score = 900;
		GlobalVariable.playerlives = 0;
		// mainmenu starts a run again: score 900 and lives 0 become score 0 and lives 3.
		Click(Add<mainmenu>());
		Assert.Equal((3, 0, "Character Select Screen"), (GlobalVariable.playerlives, GlobalVariable.score, Scene));
		Click(Add<mainmenu2>());
		Assert.Equal("mainmenu", Scene);

		(GlobalVariable.boostmeterposition, GlobalVariable.score, GlobalVariable.addPoints_toScore) = (100, 900, 0);
		// mainmenubutton puts the boost meter back to 695, clears the score and sets
		// addPoints_toScore to 1.
		Click(Add<mainmenubutton>());
		Assert.Equal((695, 0, 1, "mainmenu"), (GlobalVariable.boostmeterposition, GlobalVariable.score, GlobalVariable.addPoints_toScore, Scene));
		Click(Add<options>());
		Assert.Equal("options level", Scene);
		Click(Add<optionsbutton>());
		Assert.Equal("options screen", Scene);

		// This music object has no script that marks it kept, so the load alone removes it and
		// compares equal to null afterwards.
		var music = new GameObject("music") { tag = "music" };
		(GlobalVariable.boostmeterposition, GlobalVariable.score, GlobalVariable.levelselect, GlobalVariable.namenotentered) = (100, 900, 4, 1);
		// With namenotentered at 1, playbutton names the player "LineRacer" and sets levelselect
		// from 4 back to 0.
		Click(Add<playbutton>());
		Assert.True(music == null);
		Assert.Equal(("LineRacer", 695, 0, 1, "Level 1"),
			(GlobalVariable.name, GlobalVariable.boostmeterposition, GlobalVariable.score, GlobalVariable.levelselect, Scene));
	}

	[Fact]
	public void OptionsFlipTheirFlagsAndOffSilencesMusicSoundsAndWallParticles()
	{
		var off = new Sprite();
		var on = new Sprite();
		var music = Add<SpriteRenderer>().gameObject.AddComponent<optionsmusicbutton>();
		(music.onbutton, music.mybuttongraphic, music.mybuttongraphic2) = (music.gameObject, off, on);
		var sound = Add<SpriteRenderer>().gameObject.AddComponent<optionssoundfx>();
		(sound.onbutton, sound.mybuttongraphic, sound.mybuttongraphic2) = (sound.gameObject, off, on);
		var walls = Add<SpriteRenderer>().gameObject.AddComponent<optionswalleffects>();
		(walls.onbutton, walls.mybuttongraphic, walls.mybuttongraphic2) = (walls.gameObject, off, on);
		// One click on each option turns its flag from 1 to 0 and shows the first sprite; a second
		// click on music turns it back to 1 and shows the second.
		Click(music);
		Click(sound);
		Click(walls);
		Assert.Equal((0, 0, 0), (GlobalVariable.enablemusic, GlobalVariable.enablesoundfx, GlobalVariable.enablewallparticleffects));
		Assert.Same(off, walls.GetComponent<SpriteRenderer>().sprite);
		Click(music);
		Assert.Equal(1, GlobalVariable.enablemusic);
		Assert.Same(on, music.GetComponent<SpriteRenderer>().sprite);
		// Music is set back to 0 so that all three options are off for the level below.
		GlobalVariable.enablemusic = 0;

		// Named "music" but left untagged; with music off, one frame leaves it silent.
		var track = Add<AudioSource>("music");
		track.gameObject.AddComponent<playmusicscript>();
		var level = new Level();
		Player.Frame();
		Assert.False(track.isPlaying);
		// With sound effects off, neither contact plays the sphere's sound; with wall effects off,
		// the wall gives no particles, and the bar keeps a null sprite.
		level.Touch("diamond");
		Assert.False(level.sphere.GetComponent<AudioSource>().isPlaying);
		level.Touch("wall");
		Assert.False(level.sphere.GetComponent<AudioSource>().isPlaying);
		Assert.False(level.sphere.GetComponent<ParticleSystem>().isPlaying);
		Assert.Null(level.bar.GetComponent<Image>().overrideSprite);
	}

	[Fact]
	public void ColourChangeCyclesTheBackgroundWhileTheCounterLasts()
	{
		var button = Add<Button>("rainbow").gameObject.AddComponent<rainbowbutton>();
		button.startbutton = button.GetComponent<Button>();
		button.name = Add<Text>("label");
		Player.Frame();
		// The button labels itself and sets rainbowbackground to 1.
		button.startbutton.onClick.Invoke();
		Assert.Equal(("Color Change On", 1), (button.name.text, GlobalVariable.rainbowbackground));

		var cam = Add<Camera>("Main Camera");
		var rainbow = cam.gameObject.AddComponent<RainbowBackground>();
		// RainbowBackground starts disabled; camerahelper turns it on while rainbowcounter lasts.
		rainbow.enabled = false;
		Add<camerahelper>().cam2 = cam;

		GlobalVariable.rainbowcounter = 10;
		// Within five frames the camera has a solid background and the cycle is running.
		Frames(5);
		Assert.True(rainbow.enabled);
		Assert.Equal(CameraClearFlags.SolidColor, cam.clearFlags);
		var colour = cam.backgroundColor;
		// Between two frames the colour changes, with red and blue both above zero.
		Player.Frame();
		Assert.NotEqual(colour, cam.backgroundColor);
		Assert.True(cam.backgroundColor.r > 0 && cam.backgroundColor.b > 0);
		// Ten frames later the colour holds still from one frame to the next.
		Frames(10);
		colour = cam.backgroundColor;
		Player.Frame();
		Assert.Equal(colour, cam.backgroundColor);
	}

	[Fact]
	public void LineModeHidesTheRider()
	{
		var off = new Sprite();
		var on = new Sprite();
		var mode = Add<SpriteRenderer>().gameObject.AddComponent<LineMode>();
		(mode.button, mode.button2) = (off, on);
		// Each click flips linemode between 0 and 1 and shows the sprite for the new value.
		Click(mode);
		Assert.Equal(1, GlobalVariable.linemode);
		Assert.Same(on, mode.GetComponent<SpriteRenderer>().sprite);
		Click(mode);
		Assert.Equal(0, GlobalVariable.linemode);
		Assert.Same(off, mode.GetComponent<SpriteRenderer>().sprite);

		var box = Add<SecretBox>();
		// SecretBox sets line mode and destroys its own object.
		Click(box);
		Assert.Equal(1, GlobalVariable.linemode);
		Assert.True(box == null);
		var level = new Level();
		// With line mode on, one frame of Level 1 hides the rider's sprite.
		Player.Frame();
		Assert.False(level.dude.GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void MusicKeepsPlayingAcrossLoadsAndSwitchesOnLevelThree()
	{
		var first = new AudioClip();
		var win = new AudioClip();
		var three = new AudioClip();
		AudioSource Music()
		{
			var source = Add<AudioSource>("music");
			source.gameObject.tag = "music";
			source.clip = first;
			var script = source.gameObject.AddComponent<playmusicscript>();
			(script.audio1, script.audio2) = (win, three);
			return source;
		}
		var music = Music();
		Player.Frame();
		// LoadLevel destroys every object not kept, so the source surviving with its first clip
		// shows that the frame before marked it kept.
		Application.LoadLevel("Level 2");
		Player.Frame();
		Assert.True(music != null && music.isPlaying);
		Assert.Same(first, music.clip);

		// With levelselect 3, one frame of a level switches the source to the third clip at volume
		// .505 and plays it.
		GlobalVariable.levelselect = 3;
		new Level();
		Player.Frame();
		Assert.Equal((three, .505f, true), (music.clip, music.volume, music.isPlaying));

		Object.Destroy(music.gameObject);
		// After a win, a new music source starts with the win clip.
		GlobalVariable.havewon = 1;
		var won = Music();
		Player.Frame();
		Assert.Same(win, won.clip);
	}

	[Fact]
	public void EachLevelCostsALifeAndAFallReloadsOrEndsTheRun()
	{
		GlobalVariable.alexselect = 1;
		new Level();
		// One frame of the level leaves two lives.
		Player.Frame();
		Assert.Equal(2, GlobalVariable.playerlives);

		var pit = Add<regenerate>("pit");
		// pit has no Collider, so GetComponent gives null and regenerate receives null; with lives
		// left it reloads the level of the selected character.
		pit.gameObject.SendMessage("OnTriggerEnter", pit.GetComponent<Collider>());
		Assert.Equal("AlexLevel", Scene);
		(GlobalVariable.alexselect, GlobalVariable.jessieselect) = (0, 1);
		// The pit was destroyed by that load, but SendMessage still reaches its scripts; with no
		// value given, regenerate receives null again.
		pit.gameObject.SendMessage("OnTriggerEnter");
		Assert.Equal("JessieLevel", Scene);
		// With no lives left a fall ends the run on "playagain".
		GlobalVariable.playerlives = 0;
		pit.gameObject.SendMessage("OnTriggerEnter");
		Assert.Equal("playagain", Scene);

		GlobalVariable.score = 900;
		// playagain restores three lives and score 0 and goes back to the level of the character
		// still selected.
		Click(Add<playagain>());
		Assert.Equal((3, 0, "JessieLevel"), (GlobalVariable.playerlives, GlobalVariable.score, Scene));
	}
}
