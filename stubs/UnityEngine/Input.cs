// A plain stand-in for the Unity engine, written for this project; not Unity's code.
// Input: the touches and keys that the host gives for this frame.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { UpArrow, DownArrow, RightArrow, LeftArrow }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }

		// The keys the host holds, by Unity's names ("up", "left", ...).
		public static readonly HashSet<string> keysHeld = new HashSet<string>();

		public static bool GetKey (string name) {
			return keysHeld.Contains(name);
		}

		public static bool GetKey (KeyCode key) {
			return GetKey(key.ToString().Replace("Arrow", "").ToLowerInvariant());
		}
	}
}
