/*
 * Checks the level picker: the saved highest level opens selected, swipes step it within 0–19, and
 * locked boards ignore taps.
 */
using UnityEngine;
using Xunit;

public class LevelSceneTests : Play {

	[Fact]
	public void ThePickerOpensOnTheHighestLevelAndSwipesWithinRange () {
		PlayerPrefs.SetInt ("HighestLevelCount", 18);
		Game.Start ();
		Do ("tap Play");
		Assert.Equal (18, PlayerPrefs.GetInt ("LevelSelected"));
		Do ("swipe -200 0", "swipe -200 0");
		Assert.Equal (19, PlayerPrefs.GetInt ("LevelSelected"));
		Do ("wait 4");
		// The camera sits 10 units per level, so level 19 puts it at x = 190.
		Assert.Equal (190f, GameObject.Find ("Main Camera").transform.position.x, 0);
		// The 20-pixel swipe is too short to step, so only the 200 swipe moves the selection, to
		// 18.
		Do ("swipe 200 0", "swipe 20 0");
		Assert.Equal (18, PlayerPrefs.GetInt ("LevelSelected"));
		// 19 swipes from level 18 would go below 0, but the selection stops at 0.
		for (int i = 0; i < 19; i++)
			Do ("swipe 200 0");
		Assert.Equal (0, PlayerPrefs.GetInt ("LevelSelected"));
	}

	[Fact]
	public void WithNoProgressOnlyTheFirstBoardIsOpen () {
		Game.Start ();
		Do ("tap Play");
		Assert.False (Lock (0).activeSelf);
		Assert.True (Lock (1).activeSelf);
		Do ("tap Level1");
		Assert.Equal ("Level Scene", Engine.scene);
		Do ("tap Level0");
		Assert.Equal ("Arena", Engine.scene);
	}

	static GameObject Lock (int level) {
		return GameObject.Find ("Level" + level).transform.GetChild (0).gameObject;
	}
}
