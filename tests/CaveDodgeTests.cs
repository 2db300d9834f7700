/*
 * Drives the Cave Dodge level through Play and checks what it shows and stores: movement before
 * and after the instructions are tapped, walls, ghosts, icicles, projectiles, melons, the lose
 * screen, story mode and skins. Each test starts the level anew, sometimes setting PlayerPrefs
 * first. Tests read state in three ways: through the static character field, through components
 * found by object name, and through the text that Play.Do returns.
 */
using UnityEngine;
using Xunit;

public class CaveDodgeTests {
	/// <summary>
	/// Set by StartPlaying, or by the first test before any action, so each test reads the
	/// character of the level it has just started.
	/// </summary>
	static GameObject character;

	// Cave Dodge, started by a tap on its instructions.
	static void StartPlaying (System.Action prefs = null) {
		Play.Start("cocoDodge", prefs);
		character = GameObject.Find("MG2LoadSkins").GetComponent<MG2LoadSkins>().character;
		Play.Do("tap MG2Instructions");
	}

	/// <summary>
	/// Clones a prefab at the given x and y and one fixed z shared by every spawned object here;
	/// Physics' Overlap compares z as well as x and y, so the depth matters for any meeting.
	/// </summary>
	static GameObject Spawn (GameObject prefab, float x, float y) {
		return (GameObject)Object.Instantiate(prefab, new Vector3(x, y, -3.44895f), Quaternion.identity);
	}

	[Fact]
	public void ATapOnTheInstructionsStartsAndTheCharacterRunsAndJumps () {
		Play.Start("cocoDodge");
		character = GameObject.Find("MG2LoadSkins").GetComponent<MG2LoadSkins>().character;
		// paused until the tap on the instructions: the controls don't move the character
		Assert.DoesNotContain("MG2Score -3.00 5.00 \"", Play.Do("hold MoveLeft 0.5", "tap MoveUp", "look"));
		Assert.Equal(0f, character.transform.position.x);
		Assert.True(character.GetComponent<MG2MoveCharacter>().jumpable);
		// The score text at -3, 5 appears only after the tap on the instructions.
		Assert.Contains("MG2Score -3.00 5.00 \"", Play.Do("tap MG2Instructions", "look"));
		// Held for 0.46 s, MoveLeft brings x from 0 to -2.5, checked to one decimal place, and
		// switches to the run-left material shown at a twelfth of its width.
		Play.Do("hold MoveLeft 0.46");
		Assert.Equal(-2.5f, character.transform.position.x, 1);
		Assert.Equal("MG2RunLeft", character.renderer.material.name);
		Assert.Equal(1f / 12, character.renderer.material.mainTextureScale.x, 3);
		Play.Do("tap MoveUp");
		Assert.False(character.GetComponent<MG2MoveCharacter>().jumpable);
		Assert.Equal("MG2Jump", character.renderer.material.name);
		// with the game's gravity the jump stays under the height where the icicles and melons drop from
		float peak = 0f;
		// The for header advances one Engine.Frame per pass, so peak is the highest y over 50
		// frames; by then the character has landed again at y 0 and can jump.
		for (int i = 0; i < 50; i++, Engine.Frame()) peak = System.Math.Max(peak, character.transform.position.y);
		Assert.InRange(peak, 2f, 3.69f);
		Assert.True(character.GetComponent<MG2MoveCharacter>().jumpable);
		Assert.Equal(0f, character.transform.position.y, 1);
	}

	[Fact]
	public void WallsStopTheCharacterAndTurnItAndTheGhostsBack () {
		StartPlaying();
		// Holding left for 1.5 s ends at x -3.5: Physics pushes a body that overlaps a solid
		// collider less deeply along x than along y back out along x.
		Play.Do("hold MoveLeft 1.5");
		Assert.Equal(-3.5f, character.transform.position.x, 3);
		// a jump to the left from a step away bounces off the wall
		Play.Do("hold MoveRight 0.1", "hold MoveLeft+MoveUp 0.02", "wait 0.3");
		Assert.Equal(-1, character.GetComponent<MG2MoveCharacter>().leftRightCenter);
		// A ghost spawned at x 3.4, y 3 is expected to head left (leftRightCenter -1) within 0.2
		// s.
		GameObject ghost = Spawn(Play.Get<MG2GameScore>("MG2Score").ghost, 3.4f, 3f);
		Play.Do("wait 0.2");
		Assert.Equal(-1, ghost.GetComponent<MG2Ghost>().leftRightCenter);
	}

	[Fact]
	public void AGhostComesAtTheThirdIntervalAndEveryGhostSpeedsUpAtEach () {
		StartPlaying();
		// With interval 1 there is no ghost by 1.9 s, one by 2.1 s at speed 1.75, and 2.5 a second
		// later, so each interval adds 0.75.
		Play.Get<MG2GameScore>("MG2Score").interval = 1f;
		Play.Do("wait 1.9");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Ghost"));
		Play.Do("wait 0.2");
		Assert.Equal(1.75f, GameObject.FindGameObjectWithTag("Ghost").GetComponent<MG2Ghost>().speed);
		Play.Do("wait 1");
		Assert.Equal(2.5f, GameObject.FindGameObjectWithTag("Ghost").GetComponent<MG2Ghost>().speed);
	}

	[Fact]
	public void AnIcicleFallsAfterItsLifespanAndLosesTheGame () {
		StartPlaying();
		// objects[0] is the icicle: spawned at y 3, it holds still for 1.4 s, and by 2.4 s it has
		// pausing the game and opened one lose screen.
		GameObject icicle = Spawn(Play.Get<MG2Highspawner>("MG2Highspawner").objects[0], 0f, 3f);
		Play.Do("wait 1.4");
		Assert.Equal(3f, icicle.transform.position.y);
		Play.Do("wait 1");
		Assert.True(GameObject.Find("MG2Character").GetComponent<MG2PauseGame>().pauseGame);
		Assert.Equal(1, Play.Count("MG2LoseScreen(Clone)"));
	}

	[Fact]
	public void TheShooterFiresProjectilesThatLastTheirLifespan () {
		StartPlaying();
		// Play.Until waits up to 8 s for a projectile clone, which must move along x and be gone
		// 3.1 s later.
		GameObject projectile = Play.Until("MG2Projectile(Clone)", 8f);
		Assert.NotEqual(0f, projectile.rigidbody.velocity.x);
		Play.Do("wait 3.1");
		Assert.DoesNotContain(projectile, Engine.Objects);
	}

	[Fact]
	public void AMelonStartsFallingAtTheBackgroundAndACatchAddsOne () {
		StartPlaying();
		// The melon, objects[1], is spawned above the character at x 0. Gravity is on after one
		// 0.02 s step, and within 1.5 s the catch sets the bonus text to 1 and removes the melon.
		GameObject melon = Spawn(Play.Get<MG2Highspawner>("MG2Highspawner").objects[1], 0f, 3.691796f);
		Play.Do("wait 0.02");
		Assert.True(melon.rigidbody.useGravity);
		Assert.Contains("MG2Bonus 3.00 5.00 \"1\"", Play.Do("wait 1.5", "look"));
		Assert.DoesNotContain(melon, Engine.Objects);
	}

	[Theory]
	[InlineData(30f, 4, 0f, "C", true)]
	[InlineData(60f, 0, 0f, "B", true)]
	[InlineData(85f, 4, 0f, "A", true)]
	[InlineData(145f, 4, 200f, "S", false)]
	public void TheLoseScreenRanksTheTotalAndMarksANewHighscore (float score, int melons, float highscore, string rank, bool isNew) {
		// A new highscore is score + 0.02 + 2.5 per melon. For example, 30 with 4 melons gives
		// 40.02 and rank C. 145 with 4 melons gives 155.02 and rank S, but that is below the
		// stored 200, so there is no *NEW* and 200 stays.
		StartPlaying(() => PlayerPrefs.SetFloat("MG2Highscore", highscore));
		Play.Get<MG2GameScore>("MG2Score").score = score;
		Play.Get<MG2WatermelonLogo>("MG2Bonus").count = melons;
		// A ghost at 0, 0 meets the character at its starting x of 0 and ends the game within 0.1
		// s.
		Spawn(Play.Get<MG2GameScore>("MG2Score").ghost, 0f, 0f);
		string shown = Play.Do("wait 0.1", "look");
		Assert.Contains("Melons x " + melons + "\"", shown);
		Assert.Contains(" - Rank - " + rank + "\"", shown);
		Assert.Equal(isNew, shown.Contains("*NEW*"));
		Assert.Equal(isNew ? score + 0.02f + melons * 2.5f : highscore, PlayerPrefs.GetFloat("MG2Highscore"), 3);
		Assert.DoesNotContain("MG2Score -3.00 5.00 \"", shown);
	}

	[Fact]
	public void OnTheLoseScreenReplayPlaysAgainAndHomeGoesToTheMenu () {
		StartPlaying();
		Spawn(Play.Get<MG2GameScore>("MG2Score").ghost, 0f, 0f);
		// Replace removes carriage returns, so the expected level lines match where the newline is
		// \r\n.
		Assert.Equal("level: cocoDodge\n", Play.Do("wait 0.1", "tap ReplayButton").Replace("\r", ""));
		StartPlaying();
		Spawn(Play.Get<MG2GameScore>("MG2Score").ghost, 0f, 0f);
		Assert.Equal("level: LSLoadingscreen\nlevel: rootViewController\n", Play.Do("wait 0.1", "tap HomeButton", "wait 0.02").Replace("\r", ""));
	}

	[Fact]
	public void InStoryModeAScoreOverFiftyGoesBackToTheStoryAtBookmarkSix () {
		StartPlaying(() => PlayerPrefs.SetInt("Storymode", 1));
		string shown = Play.Do("wait 1", "look");
		MG2GameScore score = Play.Get<MG2GameScore>("MG2Score");
		// The story text shows (50 - score) × 100 as an int. Once the score reaches 50, the game
		// goes through LSLoadingscreen to storymode and saves bookmark 6, the page after the Cave
		// Dodge pages 3 to 5 that Levels.Story builds.
		Assert.Contains("MG2StoryScore 0.00 5.00 \"" + (int)((50f - score.score) * 100) + " to win!\"", shown);
		score.score = 50f;
		Assert.Equal("level: LSLoadingscreen\nlevel: storymode\n", Play.Do("wait 0.04").Replace("\r", ""));
		Assert.Equal(6, PlayerPrefs.GetInt("StorymodeBookmark"));
	}

	[Fact]
	public void TheSelectedSkinsTexturesGoOnTheCharacter () {
		// Texture names are the skin and the texture name joined by a space, as Levels.Textures
		// builds them. MGSkinID 2 gives the Skin2 set, and running right swaps in its run-right
		// texture.
		StartPlaying(() => PlayerPrefs.SetFloat("MGSkinID", 2f));
		Assert.Equal("Skin2 MG2FrontView", character.renderer.material.mainTexture.name);
		Assert.Equal("Skin2 MG2JumpCycle", character.GetComponent<MG2StateAnimationChanger>().spritesheets[1].material.mainTexture.name);
		Play.Do("hold MoveRight 0.1");
		Assert.Equal("Skin2 MG2RunRight", character.renderer.material.mainTexture.name);
	}

	[Fact]
	public void TheLightSways () {
		// Only checks that the light's z differs after 1 s, not by how much.
		StartPlaying();
		float z = GameObject.Find("MG2Light").transform.position.z;
		Play.Do("wait 1");
		Assert.NotEqual(z, GameObject.Find("MG2Light").transform.position.z);
	}
}
