// A plain stand-in for the Unity engine, written for this project; not Unity's code.
// Objects of a scene: Object, GameObject, Component, Transform, Behaviour and MonoBehaviour.
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate (Object original) {
			// Instantiate casts to GameObject, so a component throws InvalidCastException here,
			// while Unity clones a component together with its object.
			Transform from = ((GameObject)original).transform;
			return Engine.Copy((GameObject)original, from.position, from.rotation);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return Engine.Copy((GameObject)original, position, rotation);
		}

		public static void Destroy (Object obj, float t = 0f) {
			Engine.Destroy((GameObject)obj, t);
		}

		public static void DestroyObject (Object obj, float t = 0f) {
			Destroy(obj, t);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
			inScene = true;
		}

		public T AddComponent<T> () where T : Component, new() {
			return (T)Attach(new T());
		}

		internal Component Attach (Component component) {
			component.owner = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components)
				if (component is T) return (T)component;
			return null;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public static GameObject Find (string name) {
			return Engine.scene.Find(g => g.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			// Any tag is matched by name and gives null when nothing has it, unlike Unity, which
			// throws for a tag that is not defined.
			return Engine.scene.Find(g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.scene.FindAll(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public AudioSource audio { get { return owner.GetComponent<AudioSource>(); } }

		public T GetComponent<T> () where T : Component {
			return owner.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion rotation;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		// Like Unity, a new parent keeps the world position.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public Vector3 position {
			// Only parent positions are added, so parent rotation and scale are ignored, unlike
			// Unity's world position.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}
}
