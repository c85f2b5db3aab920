/*
 * Starts the main menu from fresh prefs, setting any pref a test needs before Game.Start. Checks
 * the saved music and sound toggles, scene changes, the orbiting camera and quit, the buy board,
 * the menu bull and the looping intro shots.
 */
using System;
using RootMotion.Demos;
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void TheMenuStartsWithTheSavedSettings () {
		// Saved BackgroundMusic 1 starts the menu with music off: the off slider is shown and BGM
		// is absent.
		PlayerPrefs.SetInt ("BackgroundMusic", 1);
		Game.Start ();
		Assert.Equal ("Main Menu", Engine.scene);
		Assert.True (Shown ("MusicOffSlider") && Shown ("SoundOnSlider") && Shown ("AllSounds"));
		Assert.False (Shown ("MusicOnslider") || Shown ("BGM"));
		Assert.Equal ("Target", Get<UserControlAI> ("Menu Bull Control").moveTarget.name);
	}

	[Fact]
	public void PlayOpensTheLevelsAndBackReturns () {
		Game.Start ();
		Do ("tap Play");
		Assert.Equal ("Level Scene", Engine.scene);
		Do ("tap Back");
		Assert.Equal ("Main Menu", Engine.scene);
	}

	[Fact]
	public void TheCameraOrbitsAndEscapeQuits () {
		Game.Start ();
		var before = GameObject.Find ("Main Camera").transform.position;
		Do ("wait 4.5");
		var after = GameObject.Find ("Main Camera").transform.position;
		// A zero dot product of the horizontal positions means a quarter turn in 4.5 s, on a
		// circle of radius 30.
		Assert.Equal (0f, before.x * after.x + before.z * after.z, 0);
		Assert.Equal (30f, new Vector3 (after.x, 0, after.z).magnitude, 1);
		Do ("key Escape");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void MusicToggleIsSavedAndAppliedOnLoad () {
		Game.Start ();
		Do ("tap MusicOnslider");
		Assert.False (Shown ("BGM"));
		// The music-off choice carries into the level scene, where turning it back on restores
		// BGM.
		Do ("tap Play");
		Assert.True (Shown ("MusicOffSlider"));
		Assert.False (Shown ("BGM"));
		Do ("tap MusicOffSlider");
		Assert.True (Shown ("BGM") && Shown ("MusicOnslider"));
	}

	[Fact]
	public void SoundToggleAndSoundOffTurnTheSoundsBackOn () {
		Game.Start ();
		Do ("tap SoundOnSlider");
		Assert.False (Shown ("AllSounds") || Shown ("SoundOnSlider"));
		Do ("tap SoundoffSlider");
		Assert.True (Shown ("AllSounds") && Shown ("SoundOnSlider"));
		// Turning sound back on saves sfx as 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("sfx"));
	}

	[Fact]
	public void TheBuyBoardShowsThePlayStateOnlyWhenBought () {
		Game.Start ();
		Assert.True (Shown ("Buy") && Shown ("Lock"));
		Assert.False (Shown ("Play 7 Balls"));
		Assert.Equal ("Play 5 Balls", Get<Renderer> ("Buy Board").material.mainTexture.name);
		PlayerPrefs.SetInt ("7_balls", 1);
		// Without a restart, the board reflects the 7_balls pref within 0.1 s.
		Do ("wait 0.1");
		Assert.True (Shown ("Play 7 Balls"));
		Assert.False (Shown ("Buy") || Shown ("Lock"));
	}

	[Fact]
	public void TheMenuBullAttacksOnceAtStopThenRunsToItsTarget () {
		Game.Start ();
		// The Stop trigger makes the menu bull attack only on the first entry.
		Do ("enter Stop, Menu Bull");
		Assert.Equal ("Run Attack Loop", Get<Animator> ("Menu Bull").state);
		Do ("enter Stop, Menu Bull");
		Assert.Contains ("nothing happened", output.ToString ());
		// Run sets the bull running toward Menu Target.
		Do ("tap Run", "wait 0.1");
		Assert.Equal ("Run", Get<Animator> ("Menu Bull").state);
		Assert.Equal ("Menu Target", Get<UserControlAI> ("Menu Bull Control").moveTarget.name);
	}

	[Fact]
	public void IntroShotsLoopAndTheBullAttacksOnTheHit () {
		Game.Start ();
		Do ("wait 1.2");
		// After 1.2 s the first intro bull is aimed at the puppet's hips. By 4.2 s that shot is
		// gone and the second bull runs. After the hit it attacks, and 6 s later the first shot is
		// back.
		Assert.Equal ("Barney_Hips", Get<UserControlAI> ("BULL! 1(Clone)").moveTarget.name);
		Do ("wait 3");
		Assert.False (Shown ("BULL! 1(Clone)") || Shown ("Third Person Puppet 1(Clone)"));
		Assert.Equal ("Run", Get<Animator> ("BULL! 2(Clone)").state);
		Do ("enter Barney_Hips, BULL! 2(Clone)");
		Assert.Equal ("Run Attack Loop", Get<Animator> ("BULL! 2(Clone)").state);
		Do ("wait 6");
		Assert.True (Shown ("BULL! 1(Clone)") && Shown ("Third Person Puppet 1(Clone)"));
	}
}
