// A plain stand-in for the Unity engine, written for this project; not Unity's code.
// Renderers, materials, text, sound and animation: no art is drawn and nothing is heard or moves.
namespace UnityEngine {
	public class Renderer : Component {
		public bool enabled = true;
		public Material material;
	}

	public class MeshRenderer : Renderer { }

	public class Material : Object {
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1f, 1f);

		public Material (string name) {
			this.name = name;
		}

		public void SetTextureOffset (string propertyName, Vector2 offset) {
			mainTextureOffset = offset;
		}

		public Vector2 GetTextureOffset (string propertyName) {
			return mainTextureOffset;
		}

		public void SetTextureScale (string propertyName, Vector2 scale) {
			mainTextureScale = scale;
		}
	}

	// A named blank: there is no art.
	public class Texture : Object {
		public Texture (string name) {
			this.name = name;
		}
	}

	// A named blank: there is no sound.
	public class AudioClip : Object {
		public AudioClip (string name) {
			this.name = name;
		}
	}

	public class AudioSource : Behaviour {
		public void PlayOneShot (AudioClip clip) {
			System.Console.WriteLine("sound: " + clip.name);
		}
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Animation : Behaviour {
		// The name of the clip last played.
		public string played;

		public void Play (string animation) {
			played = animation;
		}
	}
}
