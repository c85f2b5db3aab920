/*
 * Drives the arena scene through the shared Play base, which clears saved prefs, time scale and
 * the bulls' static hit flags before each test. Arena saves a level as the highest, starts the
 * game and taps Play and that level's board. Each test then issues timed commands with Do and
 * checks found objects, components, prefs, console output and the engine's recorded objects,
 * invokes and scene. Several tests call Arena again partway through to start over, while prefs
 * saved earlier in the same test carry across. Waits sit just either side of each timer, so they
 * pin the scene's timings.
 */
using System.Linq;
using RootMotion.Demos;
using UnityEngine;
using Xunit;

public class ArenaTests : Play {

	// level, seconds, stoppingtime, Startingtime, second bull, rocks shown, clown, targetchange, targetexchange, skin
	[Theory]
	[InlineData (0, 30, 5, 3, false, "", false, false, false, 1)]
	[InlineData (1, 45, 5, 3, false, "", false, false, false, 1)]
	[InlineData (2, 60, 5, 3, false, "", true, true, false, 1)]
	[InlineData (3, 75, 5, 3, false, "", true, true, false, 1)]
	[InlineData (4, 30, 6, 2, false, "0", true, true, false, 1)]
	[InlineData (5, 45, 6, 2, false, "1", true, true, false, 2)]
	[InlineData (6, 60, 6, 2, false, "2", true, true, false, 2)]
	[InlineData (7, 75, 6, 2, false, "3", true, true, false, 2)]
	[InlineData (8, 30, 7, 1, false, "2", true, true, false, 2)]
	[InlineData (9, 45, 7, 1, false, "3", true, true, false, 2)]
	[InlineData (10, 60, 7, 1, false, "4", true, true, false, 3)]
	[InlineData (11, 75, 7, 1, false, "4", true, true, false, 3)]
	[InlineData (12, 30, 8, 1, false, "0", true, true, false, 3)]
	[InlineData (13, 45, 8, 1, false, "1", true, true, false, 3)]
	[InlineData (14, 60, 8, 1, false, "2", true, true, false, 3)]
	[InlineData (15, 75, 8, 1, false, "3", true, true, false, 4)]
	[InlineData (16, 30, 8, 1, true, "03", true, true, true, 4)]
	[InlineData (17, 45, 8, 1, true, "3", true, true, true, 4)]
	[InlineData (18, 60, 8, 1, true, "4", true, true, true, 4)]
	[InlineData (19, 75, 8, 1, true, "4", true, true, true, 4)]
	public void EachLevelSetsUpTheArena (int level, int seconds, float stopping, float starting, bool bull2, string rocks, bool clown, bool change, bool exchange, int skin) {
		Arena (level);
		// EndsWith lets any text precede the sentence; level 2, for example, expects the label to
		// end with "Survive 60 secs in the Arena".
		Assert.EndsWith ("Survive " + seconds + " secs in the Arena", Get<UILabel> ("Instruction Label").text);
		Assert.Equal (seconds.ToString (), Get<UILabel> ("TimeLeft").text);
		Assert.True (Shown ("Player") && Shown ("Bull 1"));
		Assert.Equal (bull2, Shown ("Bull 2"));
		Assert.Equal (clown, Shown ("Clown 1"));
		// No row in the table shows a second clown.
		Assert.False (Shown ("Clown 2"));
		// Builds the indices of the shown Rock0 to Rock4 in ascending order, so "03" at level 16
		// means only Rock0 and Rock3 are shown and "" means none are.
		Assert.Equal (rocks, string.Concat (Enumerable.Range (0, 5).Where (i => Shown ("Rock" + i))));
		var bull = Get<BullAnimChange> ("Bull 1");
		// The tuple checks both bull timers at once; level 4 expects stoppingtime 6 and
		// Startingtime 2.
		Assert.Equal ((stopping, starting), (bull.stoppingtime, bull.Startingtime));
		Assert.Equal (change, Get<TargetchangeScript> ("Bull 1 Control").enabled);
		// The level controller's targetexchange is enabled only from level 16, the same levels
		// that show Bull 2.
		Assert.Equal (exchange, GameObject.Find ("LevelController").GetComponent<LevelController> ().targetexchange.enabled);
		// The skin steps up every five levels: 0–4 use skin 1, 5–9 skin 2, 10–14 skin 3 and 15–19
		// skin 4.
		Assert.Equal ("Bull Skin " + skin, Get<Renderer> ("Bull 1").material.mainTexture.name);
	}

	[Fact]
	public void TheInstructionsShowAndCloseByTimeOrButton () {
		Arena (0);
		// Shown at 4.8 s and gone by 5.1 s, so the instructions close between those times.
		Do ("wait 4.8");
		Assert.True (Shown ("Instructions"));
		Do ("wait 0.3");
		Assert.False (Shown ("Instructions"));
		// Reloading the arena restarts the timer, so the Close button is tested on its own.
		Arena (0);
		Do ("tap Close");
		Assert.False (Shown ("Instructions"));
	}

	[Fact]
	public void TheTipsShowOnLevelZeroOnly () {
		Arena (0);
		// The movement tip is up by 1.1 s, the camera tip has replaced it by 4.1 s, and it is gone
		// by 7.1 s.
		Do ("wait 1.1");
		Assert.True (Shown ("Movement Tip"));
		Do ("wait 3");
		Assert.True (Shown ("Camera Tip") && !Shown ("Movement Tip"));
		Do ("wait 3");
		Assert.False (Shown ("Camera Tip"));
		Arena (1);
		// At 1.5 s level 0 would already show the movement tip, so its absence here proves the
		// tips are tied to level 0.
		Do ("wait 1.5");
		Assert.False (Shown ("Movement Tip"));
	}

	[Fact]
	public void TheCountdownEndsInAWinWithOneAdAndTheRateButtonsOnce () {
		Game.Start ();
		Do ("tap Rate", "tap More");
		Assert.Contains ("opens https://example.com/rate", output.ToString ());
		Assert.Contains ("opens https://example.com/more-games", output.ToString ());
		Arena (0);
		// At 10 s into a 30 s level the label reads 20, so it counts whole seconds down from the
		// level's time.
		Do ("wait 10");
		Assert.Equal ("20", Get<UILabel> ("TimeLeft").text);
		Do ("wait 21");
		Assert.True (Shown ("Loading"));
		// Exactly one ad is spawned once the countdown ends.
		Assert.Single (Engine.objects, o => o.name == "Ads(Clone)");
		Do ("wait 3");
		Assert.True (Shown ("Win") && Shown ("Win1") && Shown ("RateButton"));
		Assert.False (Shown ("Loose") || Shown ("Loading") || Shown ("Player"));
		// A win saves result 0; a loss saves 1.
		Assert.Equal (0, PlayerPrefs.GetInt ("result"));
		Do ("tap RateButton", "wait 1");
		// Tapping RateButton schedules no Resultshow call.
		Assert.DoesNotContain (Engine.invokes, i => i.method == "Resultshow");
		Do ("tap Continue", "tap Back");
		// After the rating, the menu's Rate button stays hidden.
		Assert.False (Shown ("Rate"));
		// A hit just before the end: the time runs out with energy left, and the drain stops there.
		Arena (0);
		Do ("wait 29", "enter Player, buff_Neck_TopSHJnt", "wait 5");
		Assert.True (Shown ("Win"));
		// The RateButton does not come back after the rating tap earlier in this test.
		Assert.False (Shown ("RateButton"));
	}

	[Fact]
	public void TheHitDrainsTheEnergyToALossWithBoneNamesAndTheTurnToTheClown () {
		Arena (2);
		// At level 2 a hit on the player makes the bull attack and retargets its AI from the
		// player to Clown 1.
		Do ("enter Player, buff_Neck_TopSHJnt");
		Assert.Equal ("Run Attack Loop", Get<Animator> ("Bull 1").state);
		Assert.Equal ("Clown 1", Get<UserControlAI> ("Bull 1 Control").moveTarget.name);
		Do ("wait 1.1");
		Assert.Equal ("Skull", GameObject.Find ("Bone Text(Clone)").transform.GetChild (0).GetComponent<UILabel> ().text);
		// By 1.1 s after the hit the energy has fallen to between 40 and 50 percent of the bar.
		Assert.InRange (Get<UISprite> ("Energybar").fillAmount, 0.4f, 0.5f);
		// Replace removes carriage returns so the check passes whatever newline the console
		// writes; the roar must come right before the scream.
		Assert.Contains ("sound: Bull Roaring\nsound: Screaming", output.ToString ().Replace ("\r", ""));
		Do ("wait 4");
		// By 5.1 s after the hit the energy has run out and the loss is shown and saved.
		Assert.True (Shown ("Loose") && Shown ("Loose1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("result"));
	}

	[Fact]
	public void AfterStoppingtimeTheBullStopsAndAfterStartingtimeWalksAgain () {
		Arena (0);
		// Level 0 has stoppingtime 5 and Startingtime 3. The AI is still on at 4.9 s, off at 5.1
		// s, and on again by 8.1 s.
		Do ("enter Player, buff_Neck_TopSHJnt", "wait 4.9");
		var ai = Get<UserControlAI> ("Bull 1 Control");
		Assert.True (ai.enabled);
		Do ("wait 0.2");
		Assert.False (ai.enabled);
		Do ("wait 3");
		Assert.True (ai.enabled);
	}

	[Fact]
	public void PauseStopsTheCountdownUntilResumed () {
		Arena (0);
		// While paused, the in-game UI is hidden and time is frozen. The 5 s spent paused do not
		// count, so 2 s after resuming the 30 s countdown reads 28.
		Do ("tap Pause", "wait 5");
		Assert.False (Shown ("InGameUI"));
		Assert.Equal (0f, Time.timeScale);
		Do ("tap Pause", "wait 2");
		Assert.Equal ("28", Get<UILabel> ("TimeLeft").text);
	}

	[Fact]
	public void ContinueAfterAWinOnTheHighestLevelUnlocksTheNext () {
		Arena (0);
		// 34 s covers the 30 s countdown and the loading screen. Winning the highest level, 0,
		// raises the highest level to 1 and selects it.
		Do ("wait 34", "tap Continue");
		Assert.Equal ("Level Scene", Engine.scene);
		Assert.Equal (1, PlayerPrefs.GetInt ("HighestLevelCount"));
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelSelected"));
		// The first child of a level board is its lock, now inactive for level 1.
		Assert.False (GameObject.Find ("Level1").transform.GetChild (0).gameObject.activeSelf);
	}

	[Fact]
	public void ContinueUnlocksNothingAfterALossAReplayOrTheLastLevel () {
		Arena (1);
		// A loss on level 1 leaves the highest level at 1.
		Do ("enter Player, buff_Neck_TopSHJnt", "wait 6", "tap Continue");
		Assert.Equal (1, PlayerPrefs.GetInt ("HighestLevelCount"));
		// A swipe of 200 steps the picker back from level 1 to level 0. Winning level 0 again
		// unlocks nothing, because it is below the highest level.
		Do ("swipe 200 0", "tap Level0", "wait 34", "tap Continue");
		Assert.Equal (1, PlayerPrefs.GetInt ("HighestLevelCount"));
		Arena (19);
		// 79 s passes the 75 s countdown of level 19. Since no level 20 exists, continuing keeps
		// 19 and must print no exception.
		Do ("wait 79", "tap Continue", "wait 1");
		Assert.Equal (19, PlayerPrefs.GetInt ("HighestLevelCount"));
		Assert.DoesNotContain ("Exception", output.ToString ());
	}

	[Fact]
	public void TheBullBreaksTheFakeWallOpenOnce () {
		Arena (0);
		// The bull's neck bone entering the fake wall opens the gate and turns off the wall's
		// collider and renderer.
		Do ("enter Fake Wall, buff_Neck_TopSHJnt");
		Assert.True (Shown ("Gate"));
		Assert.False (Get<Collider> ("Fake Wall").enabled || Get<Renderer> ("Fake Wall").enabled);
		Do ("enter Fake Wall, buff_Neck_TopSHJnt");
		// The second hit leaves the host reporting that nothing happened, so the wall breaks only
		// once.
		Assert.Contains ("nothing happened", output.ToString ());
	}

	[Fact]
	public void TheAudienceSwapsAndDances () {
		Arena (0);
		var crowd = Get<Renderer> ("Audience").material;
		Assert.Equal ("Audience 1", crowd.mainTexture.name);
		// The audience texture has switched by 0.25 s.
		Do ("wait 0.25");
		Assert.Equal ("Audience 2", crowd.mainTexture.name);
		// Each dancer plays one state from its own set of dances.
		Assert.Contains (Get<Animator> ("Dancer 1").state, new[] { "sillydancing", "shuffling", "Hiphopdance", "Hiphop2", "gangnamstyle", "sambadance" });
		Assert.Contains (Get<Animator> ("Dancer 2").state, new[] { "Hiphop", "gangnamstyle", "HipHop", "wavehiphop", "Uprock" });
		var late = Get<Animator> ("Dancer 3");
		Assert.Equal ("path_to_your_controller", late.runtimeAnimatorController.name);
		// The third dancer's animator starts disabled and is on by 2.25 s.
		Assert.False (late.enabled);
		Do ("wait 2");
		Assert.True (late.enabled);
	}

	[Fact]
	public void TheMapCameraFitsItsAnchors () {
		Arena (0);
		var map = Get<Camera> ("Map Camera");
		// Pixel anchors on a 1280×720 screen: the viewport starts at 1000, 460 and spans 260×240,
		// leaving 20 px to the right and top edges.
		Assert.Equal (new Rect (1000f / 1280, 460f / 720, 260f / 1280, 240f / 720), map.rect);
		Assert.Equal (240f / 720, map.orthographicSize);
	}
}
