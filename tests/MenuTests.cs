/*
 * Drives the menu level rootViewController and the loading screen through Play: panels opened and
 * closed by their buttons, minigame buttons, highscores, credits and skin selection. Results are
 * read from PlayerPrefs, object positions, Animation.played and the text Play.Do returns.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void PlayButtonOpensTheMinigamesPanelAndBackClosesIt () {
		// Storymode is set to 1 first, so that the Play button's reset to 0 can be seen.
		Play.Start("rootViewController", () => PlayerPrefs.SetInt("Storymode", 1));
		Play.Do("tap PlayButton");
		Assert.Equal("minigames", Play.Get<Animation>("minigames(Clone)").played);
		Assert.Equal(0, PlayerPrefs.GetInt("Storymode"));
		// Back plays the closing animation, and the panel is gone 0.8 s after the back tap.
		Play.Do("tap MinigamesBackButton", "wait 0.5");
		Assert.Equal("minigames2", Play.Get<Animation>("minigames(Clone)").played);
		Play.Do("wait 0.3");
		Assert.Null(GameObject.Find("minigames(Clone)"));
	}

	[Theory]
	[InlineData("JungleRunButton", "JungleRun")]
	[InlineData("CaveDodgeButton", "cocoDodge")]
	[InlineData("IslandHopButton", "IslandHop")]
	public void AMinigameButtonStartsItsGameThroughTheLoadingScreen (string button, string level) {
		Play.Start("rootViewController");
		// Each button stores its level in LevelToLoad and goes through LSLoadingscreen, whose
		// LoadingScreen.Start loads that stored name.
		Assert.Equal("level: LSLoadingscreen\nlevel: " + level + "\n", Play.Do("tap PlayButton", "tap " + button, "wait 0.1").Replace("\r", ""));
		Assert.Equal(level, PlayerPrefs.GetString("LevelToLoad"));
	}

	[Fact]
	public void TheLoadingScreenLoadsTheLevelToLoad () {
		Play.Start("LSLoadingscreen", () => PlayerPrefs.SetString("LevelToLoad", "storymode"));
		Assert.Equal("level: storymode\n", Play.Do("wait 0.02").Replace("\r", ""));
	}

	[Fact]
	public void HighscoresShowEachGamesBestScoreTimesAHundredRoundedDown () {
		Play.Start("rootViewController", () => {
			PlayerPrefs.SetFloat("MG1Highscore", 1.239f);
			PlayerPrefs.SetFloat("MG2Highscore", 25f);
		});
		// Each highscore is shown times 100 as an int: 1.239 gives 123, 25 gives 2500, and the
		// unset Island Hop score gives 0.
		Assert.Contains("highscores(Clone) 0.00 1.00 \"Highscores:\\nJungle Run\\n123\\n\\nCave Dodge\\n2500\\n\\nIsland Hop\\n0\"", Play.Do("tap HighscoresButton", "wait 0.02", "look"));
		Play.Do("tap HighscoresBackButton", "wait 0.8");
		Assert.Null(GameObject.Find("highscores(Clone)"));
	}

	[Fact]
	public void CreditsShowAndATapTakesThemAway () {
		Play.Start("rootViewController");
		Play.Do("tap CreditsButton");
		Assert.NotNull(GameObject.Find("Credits(Clone)"));
		Play.Do("tap Credits(Clone)");
		Assert.Null(GameObject.Find("Credits(Clone)"));
		// Credits close on a tap without leaving the menu level.
		Assert.Equal("rootViewController", Application.loadedLevelName);
	}

	[Fact]
	public void ATapOnAnUnlockedSkinSelectsItAndSavesIt () {
		Play.Start("rootViewController", () => {
			PlayerPrefs.SetFloat("MGSkinID", 1f);
			PlayerPrefs.SetFloat("MG1Highscore", 30f);
		});
		Play.Do("tap SkinsButton", "wait 0.02");
		// The selected icon sits at -4.5 + 3 × skin id, as checked for id 1 at -1.5 and id 0 at
		// -4.5.
		Assert.Equal(-1.5f, GameObject.Find("SelectedIcon").transform.position.x);
		Play.Do("tap Skin0");
		Assert.Equal(0f, PlayerPrefs.GetFloat("MGSkinID"));
		Assert.Equal(-4.5f, GameObject.Find("SelectedIcon").transform.position.x);
		Play.Do("tap SkinsBackButton", "wait 0.8");
		Assert.Null(GameObject.Find("skins(Clone)"));
	}

	[Fact]
	public void ASkinUnlocksAtItsScoreAndALockedSkinIsNotPicked () {
		Play.Start("rootViewController", () => {
			PlayerPrefs.SetFloat("MG1Highscore", 30f);
			PlayerPrefs.SetFloat("MG2Highscore", 39.99f);
		});
		Play.Do("tap SkinsButton", "wait 0.02");
		// MG1Highscore 30 unlocks Skin1, removing its lock and enabling its collider. MG2Highscore
		// 39.99 leaves Skin2 locked, so tapping it keeps MGSkinID at 0 and the icon on Skin0.
		Assert.Null(GameObject.Find("Skin1Lock"));
		Assert.True(Play.Get<MeshCollider>("Skin1").enabled);
		Assert.NotNull(GameObject.Find("Skin2Lock"));
		Play.Do("tap Skin2");
		Assert.Equal(0f, PlayerPrefs.GetFloat("MGSkinID"));
		Assert.Equal(-4.5f, GameObject.Find("SelectedIcon").transform.position.x);
	}
}
