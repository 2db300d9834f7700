// The start: a short console program that does Unity's part. It builds each level's objects
// (Levels), runs frames and feeds typed taps and waits to the game's scripts. See README.md.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main (string[] args) {
		// The invariant culture makes floats parse and print with a dot, as in Place and in the
		// vectors of look NAME.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// With no argument the menu level starts; an unknown level name ends the program before
		// any command is read.
		if (!Start(args.Length > 0 ? args[0] : "rootViewController")) return;
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
		// Reached when input ends; the prefs written during play are saved then.
		PlayerPrefs.Save();
	}

	public static bool Start (string level) {
		// Register returns at once when the levels are already there, so Start can run more than
		// once.
		Levels.Register();
		Engine.levelLoaded = name => Console.WriteLine("level: " + name);
		// The project's gravity, the one the game's scripts are written for (ShiftAllObjects sets it too).
		Physics.gravity = new Vector3(0f, -100f, 0f);
		// Checked first, because Engine.Load would index its level list with -1.
		if (Engine.LevelIndex(level) < 0) {
			Console.WriteLine("no level named " + level);
			return false;
		}
		Engine.Load(level);
		return true;
	}

	public static void Run (string line) {
		// Empty entries are dropped, so extra spaces don't count as words.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float seconds = 0f;
		if (words.Length == 0) return;
		// Seconds are parsed only when the word count fits a timed command: two words for wait,
		// three for the others. So "tap MoveUp" keeps 0, and "hold MoveLeft 0.5" gives 0.5.
		if (words.Length == (words[0] == "wait" ? 2 : 3) && !float.TryParse(words[words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			Console.WriteLine("not a number of seconds: " + words[words.Length - 1]);
			return;
		}
		// in tap and hold, names joined by + are touched together, as fingers on a phone
		string[] names = words.Length == 1 || words[0] == "wait" ? new string[0] : words[0] == "look" ? new[] { words[1] } : words[1].Split('+');
		GameObject[] targets = Array.ConvertAll(names, GameObject.Find);
		for (int i = 0; i < names.Length; i++) if (targets[i] == null) Console.WriteLine("no object named " + names[i]);
		// Every missing name is reported before the command is dropped.
		if (Array.IndexOf(targets, null) >= 0) return;
		if ((words[0] == "tap" && words.Length == 2) || (words[0] == "hold" && words.Length == 3)) {
			// touches where the objects stood when the command began
			Vector2[] at = Array.ConvertAll<GameObject, Vector2>(targets, target => target.transform.position);
			// A tap takes two frames, Began and Ended; "hold MoveLeft 0.5" adds 25 Stationary
			// frames between them, 27 in all.
			Engine.Frame(Touches(at, TouchPhase.Began));
			for (int i = 0; i < Frames(seconds); i++) Engine.Frame(Touches(at, TouchPhase.Stationary));
			Engine.Frame(Touches(at, TouchPhase.Ended));
		} else if (words[0] == "wait" && words.Length == 2) {
			// "wait 1" runs 50 frames with no touches.
			for (int i = 0; i < Frames(seconds); i++) Engine.Frame();
		} else if (words[0] == "look" && words.Length == 1) {
			Console.WriteLine("level: " + Application.loadedLevelName);
			foreach (GameObject go in Engine.Objects) {
				TextMesh text = go.GetComponent<TextMesh>();
				// Text is printed only for an object with a TextMesh and an enabled renderer, so
				// hidden score texts show just their place.
				bool shown = text != null && go.renderer != null && go.renderer.enabled;
				Console.WriteLine(Place(go) + (shown ? " \"" + text.text.Replace("\n", "\\n") + "\"" : ""));
			}
		} else if (words[0] == "look" && words.Length == 2) {
			// Matches the exact name, so copies, which Engine.Copy names with "(Clone)", are
			// listed only under that longer name.
			foreach (GameObject go in Array.FindAll(Engine.Objects, g => g.name == words[1])) {
				Material material = go.renderer == null ? null : go.renderer.material;
				Collider collider = go.GetComponent<Collider>();
				Console.WriteLine(Place(go)
					+ (material == null ? "" : " material " + material.name + " texture " + (material.mainTexture == null ? "none" : material.mainTexture.name)
						+ " offset " + material.mainTextureOffset + " scale " + material.mainTextureScale)
					+ " collider " + (collider == null ? "none" : collider.enabled ? "on" : "off"));
			}
		} else if (words[0] == "prefs" && words.Length == 1) {
			foreach (var pair in Engine.Prefs) Console.WriteLine(pair.Key + "=" + pair.Value);
		} else {
			Console.WriteLine("unknown command: " + line + " (tap NAME, hold NAME SECONDS, wait SECONDS, look, look NAME, prefs)");
		}
	}

	// Its name, x and y.
	static string Place (GameObject go) {
		// The third format section takes values that round to zero, so -0.001 prints 0.00, not
		// -0.00.
		return string.Format("{0} {1:0.00;-0.00;0.00} {2:0.00;-0.00;0.00}", go.name, go.transform.position.x, go.transform.position.y);
	}

	static Touch[] Touches (Vector2[] at, TouchPhase phase) {
		return Array.ConvertAll(at, position => new Touch { position = position, phase = phase });
	}

	static int Frames (float seconds) {
		// Rounds to the nearest whole frame: 0.5 s over 0.02 s gives 25, and times under half a
		// frame give 0.
		return (int)Math.Round(seconds / Time.deltaTime);
	}
}
