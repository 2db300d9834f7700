// A plain stand-in for the Unity engine, written for this project; not Unity's code.
// PlayerPrefs, kept in the file named by PLAYERPREFS (else playerprefs.txt): read on first use, written by Save.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {
	public static class PlayerPrefs {
		static Dictionary<string, string> values;

		static string FileName { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; } }

		internal static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string>();
					if (File.Exists(FileName))
						foreach (string line in File.ReadAllLines(FileName)) {
							int equals = line.IndexOf('=');
							if (equals > 0) values[line.Substring(0, equals)] = line.Substring(equals + 1);
						}
				}
				return values;
			}
		}

		public static float GetFloat (string key) {
			string value;
			return Values.TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : 0f;
		}

		public static int GetInt (string key) {
			string value;
			// A value that is not an integer, such as 1.5 from SetFloat, makes int.Parse throw
			// here, while Unity returns the default for a key of another type.
			return Values.TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
		}

		public static string GetString (string key) {
			string value;
			return Values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetFloat (string key, float value) {
			Values[key] = value.ToString("R", CultureInfo.InvariantCulture);
		}

		public static void SetInt (string key, int value) {
			Values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void SetString (string key, string value) {
			Values[key] = value;
		}

		public static void DeleteAll () {
			Values.Clear();
		}

		/// <summary>
		/// Nothing reaches the file until Save is called, while Unity also writes preferences when
		/// the application quits.
		/// </summary>
		public static void Save () {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(FileName, lines);
		}
	}
}
