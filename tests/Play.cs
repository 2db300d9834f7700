using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is one scene for the whole process: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's levels with its own commands, as a user types them.
static class Play {
	static StringWriter output = new StringWriter();

	static Play () {
		// Set before the first Start can touch PlayerPrefs.
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt"));
	}

	// Starts a level as a fresh run of the game would, from fresh PlayerPrefs after what prefs sets.
	public static void Start (string level, Action prefs = null) {
		// A fresh writer per level, so no test reads another's output.
		Console.SetOut(output = new StringWriter());
		PlayerPrefs.DeleteAll();
		// A fixed seed makes random spawns repeat from run to run.
		UnityEngine.Random.seed = 1;
		// Runs after DeleteAll and before the level loads, so the level starts with these values.
		if (prefs != null) prefs();
		Assert.True(Program.Start(level));
	}

	// Runs the commands and gives what they printed.
	public static string Do (params string[] commands) {
		// Only what these commands print is returned.
		output.GetStringBuilder().Clear();
		foreach (string command in commands) Program.Run(command);
		return output.ToString();
	}

	// Runs frames until an object of that name is in the scene, for at most the seconds given.
	public static GameObject Until (string name, float seconds) {
		// At most seconds / deltaTime frames, e.g. 8 s at 0.02 s a frame is 400 frames.
		for (int i = 0; i < seconds / Time.deltaTime && GameObject.Find(name) == null; i++) Engine.Frame();
		return GameObject.Find(name);
	}

	public static T Get<T> (string name) where T : Component {
		// GameObject.Find gives null for a missing name, so this throws instead of returning.
		return GameObject.Find(name).GetComponent<T>();
	}

	public static int Count (string name) {
		// Matches whole names, so clones must be counted with "(Clone)".
		return Array.FindAll(Engine.Objects, g => g.name == name).Length;
	}
}
