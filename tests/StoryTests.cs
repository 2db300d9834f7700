/*
 * Walks the story book through Play: pages show up as clones of Page prefabs, and level changes
 * are read from the "level:" lines the program prints, each going through the loading screen.
 */
using UnityEngine;
using Xunit;

public class StoryTests {
	[Fact]
	public void FromTheStoryButtonThroughAPageAndJungleRunsWinBackToPageThree () {
		Play.Start("rootViewController");
		Play.Do("tap StoryButton", "wait 0.6");
		Assert.NotNull(GameObject.Find("Page0(Clone)"));
		Play.Do("tap Forward", "wait 0.6", "tap Forward", "wait 0.6");
		Assert.NotNull(GameObject.Find("Page2(Clone)"));
		// Dropping carriage returns lets the expected text match whatever line ending Console
		// writes.
		Assert.Equal("level: LSLoadingscreen\nlevel: JungleRun\n", Play.Do("tap LoadLevel", "wait 0.02").Replace("\r", ""));
		Assert.Contains(" to win!\"", Play.Do("look"));
		Assert.Equal("level: LSLoadingscreen\nlevel: storymode\n", Play.Do("wait 51").Replace("\r", ""));
		// One more frame lets the reopened book show page 3.
		Play.Do("wait 0.02");
		Assert.NotNull(GameObject.Find("Page3(Clone)"));
		Assert.Null(GameObject.Find("Page0(Clone)"));
	}

	[Fact]
	public void NoPageTurnsWithinHalfASecondOfOpening () {
		Play.Start("storymode");
		Play.Do("wait 0.02", "tap Forward", "wait 0.4");
		Assert.NotNull(GameObject.Find("Page0(Clone)"));
		Play.Do("tap Forward", "wait 0.5", "tap Backward");
		Assert.Null(GameObject.Find("Page1(Clone)"));
		Assert.NotNull(GameObject.Find("Page0(Clone)"));
	}

	[Fact]
	public void TheBookmarkOpensItsPageAndItsGame () {
		// The bookmark is set in the prefs callback because Start clears PlayerPrefs before
		// calling it.
		Play.Start("storymode", () => PlayerPrefs.SetInt("StorymodeBookmark", 8));
		Play.Do("wait 0.6");
		Assert.NotNull(GameObject.Find("Page8(Clone)"));
		Assert.Equal("level: LSLoadingscreen\nlevel: IslandHop\n", Play.Do("tap LoadLevel", "wait 0.02").Replace("\r", ""));
	}
}
