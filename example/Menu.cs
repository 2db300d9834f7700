// Level rootViewController, the menu (MainMenuControls and its panels).
using UnityEngine;

public static partial class Levels {
	// The skins of the skins panel: skin 0 is free, the others unlock at a game's highscore.
	static readonly string[] skinScores = { "", "MG1Highscore", "MG2Highscore", "MG3Highscore" };
	/// <summary>
	/// Paired with skinScores by index, so skin 2 reads the MG2Highscore pref and needs 40. Skin 0
	/// gets no lock, so its entries are not read here.
	/// </summary>
	static readonly float[] skinScoresRequired = { 0f, 30f, 40f, 50f };

	static void Menu () {
		MainMenuControls menu = Make("Menu", 0f, 0f, 0f).AddComponent<MainMenuControls>();
		Button("PlayButton", 0f, 3f, 0f);
		Button("HighscoresButton", 0f, 1.5f, 0f);
		Button("StoryButton", 0f, 0f, 0f);
		Button("SkinsButton", 0f, -1.5f, 0f);
		Button("CreditsButton", 0f, -3f, 0f);

		// Each panel is a parent with its buttons as children, so Prefab takes the whole panel out
		// of the scene at once.
		menu.minigames = Make("minigames", 0f, 0f, -1f);
		menu.minigames.AddComponent<Animation>();
		Button("JungleRunButton", 0f, 3f, -1f, menu.minigames);
		Button("CaveDodgeButton", 0f, 1.5f, -1f, menu.minigames);
		Button("IslandHopButton", 0f, 0f, -1f, menu.minigames);
		Button("MinigamesBackButton", 0f, -3f, -1f, menu.minigames);
		Prefab(menu.minigames);

		menu.highscores = Text("highscores", "", 0f, 1f, -1f);
		menu.highscores.AddComponent<Animation>();
		menu.highscores.AddComponent<GetHighscoresList>();
		Button("HighscoresBackButton", 0f, -3f, -1f, menu.highscores);
		Prefab(menu.highscores);

		menu.skins = Make("skins", 0f, 0f, -1f);
		menu.skins.AddComponent<Animation>();
		menu.skins.AddComponent<SetNewSkins>().selectedIcon = Sprite("SelectedIcon", 0f, 2.5f, -1.5f, menu.skins);
		for (int id = 0; id < skinScores.Length; id++) {
			// Skins sit 3 apart, at x -4.5, -1.5, 1.5 and 4.5 for ids 0 to 3.
			GameObject skin = Sprite("Skin" + id, -4.5f + 3f * id, 1f, -1f, menu.skins, "Skin");
			skin.AddComponent<SkinID>().skinID = id;
			// Only skin 0's collider starts on; the others start off.
			skin.AddComponent<MeshCollider>().enabled = id == 0;
			if (id == 0) continue;
			// Each locked skin gets a lock sprite at its x and at z -1.5, in front of it, holding
			// the pref key and the score it needs.
			UnlockedSkins unlock = Sprite("Skin" + id + "Lock", skin.transform.position.x, 1f, -1.5f, menu.skins).AddComponent<UnlockedSkins>();
			unlock.PlayerPrefsString = skinScores[id];
			unlock.scoreRequired = skinScoresRequired[id];
			unlock.skin = skin;
		}
		Button("SkinsBackButton", 0f, -3f, -1f, menu.skins);
		Prefab(menu.skins);

		menu.credits = Prefab(Sprite("Credits", 4.5f, 0f, -2f));
		Box(menu.credits, 4f, 8f);
	}
}
