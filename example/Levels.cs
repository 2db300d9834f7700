// The levels of the game, built as their scenes would hold them (the scenes are not part of the source):
// only the objects, names, tags and inspector values that the scripts look up. The play field stands at
// z 0 or more; touch areas and buttons stand in front of it (a lower z), out of the bodies' way.
using UnityEngine;

public static partial class Levels {
	public static void Register () {
		if (Engine.LevelIndex("rootViewController") >= 0) return;
		Engine.AddLevel("rootViewController", Menu);
		Engine.AddLevel("LSLoadingscreen", () => Make("LoadingScreen", 0f, 0f, 0f).AddComponent<LoadingScreen>());
		Engine.AddLevel("storymode", Story);
		Engine.AddLevel("JungleRun", JungleRun);
		Engine.AddLevel("cocoDodge", CocoDodge);
		Engine.AddLevel("IslandHop", IslandHop);
	}

	static GameObject Make (string name, float x, float y, float z, GameObject parent = null, string tag = "Untagged") {
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	// An object with a renderer and a material of its own name.
	static GameObject Sprite (string name, float x, float y, float z, GameObject parent = null, string tag = "Untagged") {
		GameObject go = Make(name, x, y, z, parent, tag);
		go.AddComponent<MeshRenderer>().material = new Material(name);
		return go;
	}

	static BoxCollider Box (GameObject go, float width, float height, bool trigger = false) {
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(width, height, 1f);
		box.isTrigger = trigger;
		return box;
	}

	static GameObject Button (string name, float x, float y, float z, GameObject parent = null, string tag = "Untagged") {
		GameObject go = Sprite(name, x, y, z, parent, tag);
		Box(go, 2f, 1f);
		return go;
	}

	static GameObject Text (string name, string text, float x, float y, float z, GameObject parent = null, string tag = "Untagged") {
		GameObject go = Make(name, x, y, z, parent, tag);
		go.AddComponent<MeshRenderer>();
		go.AddComponent<TextMesh>().text = text;
		return go;
	}

	static Rigidbody Body (GameObject go, bool gravity) {
		Rigidbody body = go.AddComponent<Rigidbody>();
		body.useGravity = gravity;
		return body;
	}

	static GameObject Prefab (GameObject go) {
		Engine.Prefab(go);
		return go;
	}

	static Texture[] Textures (string skin, params string[] names) {
		Texture[] textures = new Texture[names.Length];
		for (int i = 0; i < names.Length; i++) textures[i] = new Texture(skin + " " + names[i]);
		return textures;
	}
}
