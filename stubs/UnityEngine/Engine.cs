// A plain stand-in for the Unity engine, written for this project; not Unity's code.
// Engine is the host's side, what Unity's player does: levels, frames, prefabs, copies, destroys and messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		static readonly List<KeyValuePair<GameObject, float>> destroys = new List<KeyValuePair<GameObject, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static int frame, levelFrame, level;
		internal static string pendingLevel;

		// Called with the level's name after each load.
		public static Action<string> levelLoaded;

		public static GameObject[] Objects { get { return scene.ToArray(); } }

		public static void AddLevel (string name, Action build) {
			levels.Add(new KeyValuePair<string, Action>(name, build));
		}

		public static int LevelIndex (string name) {
			return levels.FindIndex(l => l.Key == name);
		}

		internal static string LevelName (int index) {
			return index >= 0 && index < levels.Count ? levels[index].Key : null;
		}

		public static void Load (string name) {
			foreach (GameObject go in scene) go.inScene = false;
			scene.Clear();
			destroys.Clear();
			Physics.contacts.Clear();
			level = LevelIndex(name);
			levelFrame = frame;
			levels[level].Value();
			if (levelLoaded != null) levelLoaded(name);
		}

		// Takes an object and its children out of the scene: a prefab, for Instantiate to copy.
		public static void Prefab (GameObject root) {
			Remove(root);
		}

		public static void Frame (params Touch[] touches) {
			Input.touches = touches;
			// every behaviour that hasn't started has its Start before any Update; those made meanwhile wait
			List<MonoBehaviour> behaviours = Components<MonoBehaviour>();
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.enabled && !behaviour.started) {
					behaviour.started = true;
					Send(behaviour, "Start", null);
				}
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.enabled && behaviour.started) Send(behaviour, "Update", null);
			Physics.Step();
			foreach (KeyValuePair<GameObject, float> destroy in destroys.ToArray())
				if (destroy.Value <= frame * Time.deltaTime) {
					destroys.Remove(destroy);
					Remove(destroy.Key);
				}
			frame++;
			string next = pendingLevel;
			pendingLevel = null;
			if (next != null) Load(next);
		}

		// The components of that type on the scene's objects, in the order made.
		internal static List<T> Components<T> () where T : Component {
			List<T> found = new List<T>();
			foreach (GameObject go in scene)
				foreach (Component component in go.components)
					if (component is T) found.Add((T)component);
			return found;
		}

		internal static void Destroy (GameObject go, float t) {
			destroys.Add(new KeyValuePair<GameObject, float>(go, frame * Time.deltaTime + t));
		}

		static void Remove (GameObject go) {
			scene.Remove(go);
			go.inScene = false;
			foreach (Transform child in go.transform.children) Remove(child.gameObject);
		}

		internal static void SendAll (GameObject go, string message, object argument) {
			foreach (Component component in go.components.ToArray())
				if (component is MonoBehaviour) Send((MonoBehaviour)component, message, argument);
		}

		// Messages are found by name, private ones too; an exception is logged and the frame goes on.
		static void Send (MonoBehaviour behaviour, string message, object argument) {
			Type type = behaviour.GetType();
			MethodInfo method;
			if (!methods.TryGetValue(type.FullName + "." + message, out method)) {
				method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[type.FullName + "." + message] = method;
			}
			if (method == null) return;
			try {
				method.Invoke(behaviour, argument == null ? null : new object[] { argument });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException.GetType().Name + " in " + type.Name + "." + message + ": " + e.InnerException.Message);
			}
		}

		// A copy joins the scene with its children and components; public fields are copied, and
		// those that point into the copied tree point at the copies.
		internal static GameObject Copy (GameObject original, Vector3 position, Quaternion rotation) {
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(original, null, map);
			foreach (KeyValuePair<object, object> pair in map)
				if (pair.Key is Component)
					foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
						field.SetValue(pair.Value, Remap(field.GetValue(pair.Key), map));
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject CopyTree (GameObject original, Transform parent, Dictionary<object, object> map) {
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.transform.parent = parent;
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component component in original.components)
				if (!(component is Transform))
					map[component] = copy.Attach((Component)Activator.CreateInstance(component.GetType()));
			foreach (Transform child in original.transform.children.ToArray())
				if (child.gameObject.inScene == original.inScene) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static object Remap (object value, Dictionary<object, object> map) {
			object copy;
			if (value == null) return null;
			if (map.TryGetValue(value, out copy)) return copy;
			Array array = value as Array;
			if (array != null) {
				Array result = (Array)array.Clone();
				for (int i = 0; i < array.Length; i++) result.SetValue(Remap(array.GetValue(i), map), i);
				return result;
			}
			Type type = value.GetType();
			if (!type.IsClass || !Attribute.IsDefined(type, typeof(SerializableAttribute)) || value is string || value is Object) return value;
			copy = Activator.CreateInstance(type);
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				field.SetValue(copy, Remap(field.GetValue(value), map));
			return copy;
		}

		public static IDictionary<string, string> Prefs { get { return PlayerPrefs.Values; } }
	}

	public static class Application {
		public static int loadedLevel { get { return Engine.level; } }
		public static string loadedLevelName { get { return Engine.LevelName(Engine.level); } }

		public static void LoadLevel (int index) {
			Engine.pendingLevel = Engine.LevelName(index);
		}

		public static void LoadLevel (string name) {
			if (Engine.LevelIndex(name) < 0) Console.Error.WriteLine("Level '" + name + "' couldn't be loaded");
			else Engine.pendingLevel = name;
		}
	}

	public static class Time {
		/// <summary>
		/// deltaTime is always 0.02 in this stub, unlike Unity, where it is the length of the last
		/// frame, so each Frame stands for 0.02 s.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float timeSinceLevelLoad { get { return (Engine.frame - Engine.levelFrame) * deltaTime; } }
	}
}
