// Level storymode: ten pages, three for each game and a last one; a bookmark opens the page to go on from.
using UnityEngine;

public static partial class Levels {
	static void Story () {
		GameObject[] pages = new GameObject[10];
		for (int i = 0; i < pages.Length; i++) {
			pages[i] = Text("Page" + i, "Page " + i, 0f, 1f, 0f, null, "Page");
			Storymode story = pages[i].AddComponent<Storymode>();
			story.pageNumber = i;
			story.page = pages;
			story.levelName = i < 3 ? "JungleRun" : i < 6 ? "cocoDodge" : "IslandHop";
			if (i < 9) Button("Forward", 4f, -3f, -1f, pages[i]);
			if (i > 0) Button("Backward", -4f, -3f, -1f, pages[i]);
			if (i == 2 || i == 5 || i == 8) Button("LoadLevel", 0f, -3f, -1f, pages[i]);
			Prefab(pages[i]);
		}
		Object.Instantiate(pages[0]).name = "Page0";
		Make("StorymodeBookmark", 0f, 0f, 0f).AddComponent<StorymodeBookmark>();
	}
}
