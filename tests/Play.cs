using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test plays the host's scenes with its commands, as from a fresh launch with no saved settings.
public abstract class Play {
	protected StringWriter output = new StringWriter ();

	protected Play () {
		Console.SetOut (output);
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
		BullAnimChange.hitting = BullAnimChange1.hitting = BullMenuAnimChange.hitting = false;
	}

	protected static void Do (params string[] commands) {
		foreach (var command in commands)
			Game.Do (command);
	}

	// The arena of a level, reached from the menu and the level picker as a player would.
	protected static void Arena (int level) {
		PlayerPrefs.SetInt ("HighestLevelCount", level);
		Game.Start ();
		Do ("tap Play", "tap Level" + level);
	}

	protected static bool Shown (string name) {
		return GameObject.Find (name) != null;
	}

	protected static T Get<T> (string name) {
		return GameObject.Find (name).GetComponent<T> ();
	}
}
