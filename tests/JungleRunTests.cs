/*
 * Plays the Jungle Run level through Play without any instructions tap: movement and waves are
 * checked right after Play.Start. The tests cover waves of obstacles, moving, jumping and ducking,
 * potions and poison, score and highscore, the win screen and story mode. Components are read
 * through the objects that hold them: Spawner, CodeBlock, Score, Character and Ground.
 */
using System;
using UnityEngine;
using Xunit;

public class JungleRunTests {
	/// <summary>
	/// Every object tagged Obstacle, in the order FindGameObjectsWithTag returns them.
	/// </summary>
	static GameObject[] Obstacles () {
		return GameObject.FindGameObjectsWithTag("Obstacle");
	}

	[Fact]
	public void WavesComeFasterAndAreClearedWhereTheyLeave () {
		Play.Start("JungleRun");
		Play.Do("wait 4");
		// After 4 s both exist: first is later expected to be gone, and last is used for the speed
		// check.
		GameObject first = Obstacles()[0], last = Obstacles()[Obstacles().Length - 1];
		float x = last.transform.position.x;
		Play.Do("wait 1");
		// obstacle speed 6 and the speed booster's 1
		Assert.Equal(x + 7f, last.transform.position.x, 1);
		// Every obstacle wears one of two materials, whose texture is scaled to half its width.
		Assert.All(Obstacles(), o => Assert.Contains(o.renderer.material.name, new[] { "Obstacle1", "Obstacle2" }));
		Assert.Equal(0.5f, Play.Get<MG1ObstacleMaterials>("Spawner").materials[0].mainTextureScale.x);
		// nine waves by 14 s: one speed-up at the fifth, and shorter delays from then on
		Play.Do("wait 9");
		// At 14 s the delay is 1.4, the speed is 7 and the ground animation has 70 frames. The
		// first obstacle has been removed, and none lies at x 12.5 or beyond.
		Assert.Equal(1.4f, Play.Get<MG1SpawnObstacles>("Spawner").spawnDelay, 3);
		Assert.Equal(7f, Play.Get<MG1MoveObstacles>("CodeBlock").obstacleSpeed);
		Assert.Equal(70, Play.Get<AnimationSprites>("Ground").numberOfFrames);
		Assert.DoesNotContain(first, Engine.Objects);
		Assert.All(Obstacles(), o => Assert.True(o.transform.position.x < 12.5f));
	}

	[Fact]
	public void TheCharacterMovesJumpsLandsAndDucks () {
		Play.Start("JungleRun");
		MoveCharacter character = Play.Get<MoveCharacter>("Character");
		// 0.96 s of MoveLeft ends at x 1, checked to one decimal place.
		Play.Do("hold MoveLeft 0.96");
		Assert.Equal(1f, character.transform.position.x, 1);
		Play.Do("tap MoveUp");
		Assert.False(character.jumpAble);
		Assert.True(character.rigidbody.velocity.y > 0f);
		Assert.Equal("MG1JumpLeft", character.renderer.material.name);
		Play.Do("wait 8");
		Assert.True(character.jumpAble);
		Assert.Equal(0f, character.transform.position.y, 1);
		// Ducking halves the box's z size to 0.5; one 0.02 s step after letting go, the size is 1
		// and the center is 0 again.
		Play.Do("hold MoveDown 0.1");
		Assert.Equal(0.5f, character.GetComponent<BoxCollider>().size.z);
		Assert.Equal("MG1Duck", character.renderer.material.name);
		Play.Do("wait 0.02");
		Assert.Equal(1f, character.GetComponent<BoxCollider>().size.z);
		Assert.Equal(0f, character.GetComponent<BoxCollider>().center.z);
	}

	[Fact]
	public void APotionPaysItsPointsTimesThePoisonsActiveAndOnlyOnce () {
		Play.Start("JungleRun");
		MG1SpawnObstacles spawner = Play.Get<MG1SpawnObstacles>("Spawner");
		Vector3 at = GameObject.Find("Character").transform.position;
		GameObject red = (GameObject)UnityEngine.Object.Instantiate(spawner.potions[1], at, Quaternion.identity);
		// a second collider meets the character in the same step: the used potion gives nothing more
		red.AddComponent<BoxCollider>().isTrigger = true;
		Play.Do("wait 0.02");
		// potions[1] placed on the character pays 2.5 once.
		Assert.Equal(2.5f, Play.Get<MG1GameScore>("Score").bonusPoints);
		// potions[4] pays 5 times the two poisons then active, 10 in all, for a total of 12.5;
		// both Poison objects are gone within 5 s.
		UnityEngine.Object.Instantiate(spawner.potions[4], at, Quaternion.identity);
		Play.Do("wait 0.02");
		Assert.Equal(2.5f + 5f * 2, Play.Get<MG1GameScore>("Score").bonusPoints);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Poison").Length);
		Play.Do("wait 5");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Poison"));
	}

	[Fact]
	public void TheScoreIsTimePlusBonusAndTheHighscoreRisesOnlyWhenBeaten () {
		// With 3 stored as the highscore, the score tracks time: 2 after 2 s, shown as int(2 ×
		// 100) = 200, while 3 is kept. By 4 s the highscore has risen to about 4.
		Play.Start("JungleRun", () => PlayerPrefs.SetFloat("MG1Highscore", 3f));
		string shown = Play.Do("wait 2", "look");
		MG1GameScore score = Play.Get<MG1GameScore>("Score");
		Assert.Equal(2f, score.score, 2);
		Assert.Contains("Score -8.00 5.00 \"" + (int)(score.score * 100) + "\"", shown);
		Assert.Equal(3f, PlayerPrefs.GetFloat("MG1Highscore"));
		Play.Do("wait 2");
		Assert.Equal(4f, PlayerPrefs.GetFloat("MG1Highscore"), 1);
	}

	[Fact]
	public void AfterWavesToWinWavesTheWinScreenPausesAndReplayPlaysAgain () {
		Play.Start("JungleRun");
		// With wavesToWin 2, the win screen is absent at 4 s and present by 5 s, with the game
		// paused.
		Play.Get<MG1SpawnObstacles>("Spawner").wavesToWin = 2;
		Play.Do("wait 4");
		Assert.Null(GameObject.Find("WinScreen(Clone)"));
		Play.Do("wait 1");
		Assert.True(Play.Get<PauseGame>("CodeBlock").gamePaused);
		Assert.Equal(1, Play.Count("WinScreen(Clone)"));
		Assert.Equal("level: JungleRun\n", Play.Do("wait 1", "tap ReplayButton(Clone)").Replace("\r", ""));
	}

	[Fact]
	public void ContinueGoesBackToTheMenu () {
		Play.Start("JungleRun");
		// With wavesToWin 0, the win screen appears within 2 s, and its Continue button leads
		// through LSLoadingscreen to the menu.
		Play.Get<MG1SpawnObstacles>("Spawner").wavesToWin = 0;
		Play.Do("wait 2");
		Assert.Equal("level: LSLoadingscreen\nlevel: rootViewController\n", Play.Do("tap ContinueButton(Clone)", "wait 0.02").Replace("\r", ""));
	}

	[Fact]
	public void InStoryModeAScoreOverFiftyGoesBackToTheStoryAtBookmarkThree () {
		Play.Start("JungleRun", () => PlayerPrefs.SetInt("Storymode", 1));
		// After 1 s with no bonus, the story text reads 4900, which is (50 - 1) × 100. bonusPoints
		// 49 brings the total to 50 and returns to storymode at bookmark 3, the page after the
		// Jungle Run pages 0 to 2.
		Assert.Contains("MG1StoryScore 0.00 5.00 \"4900 to win!\"", Play.Do("wait 1", "look"));
		Play.Get<MG1GameScore>("Score").bonusPoints = 49f;
		Assert.Equal("level: LSLoadingscreen\nlevel: storymode\n", Play.Do("wait 0.04").Replace("\r", ""));
		Assert.Equal(3, PlayerPrefs.GetInt("StorymodeBookmark"));
	}

	[Fact]
	public void OutsideStoryModeAScoreOverFiftyWinsNothing () {
		Play.Start("JungleRun");
		// Without Storymode, the same score leaves the level loaded and creates no story score
		// text.
		Play.Get<MG1GameScore>("Score").bonusPoints = 60f;
		Play.Do("wait 1");
		Assert.Equal("JungleRun", Application.loadedLevelName);
		Assert.Null(GameObject.Find("MG1StoryScore"));
	}
}
