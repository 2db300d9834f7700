/*
 * Plays the Island Hop level through Play and checks the scroll and the hop after the instructions
 * tap, birds met from above and from the side, pause, the water, bird spawn speed, bubbles and
 * piranhas, story mode and skins. StartPlaying finds the static character by name. Bird clones the
 * BirdSpawner's first obstacle. Score reads the MG3GameScore on Score, whose bonusPoints the tests
 * set to reach a rank, a speed step or the story goal.
 */
using UnityEngine;
using Xunit;

public class IslandHopTests {
	static GameObject character;

	// Island Hop, started by a tap on its instructions.
	static void StartPlaying (System.Action prefs = null) {
		Play.Start("IslandHop", prefs);
		character = GameObject.Find("Character");
		Play.Do("tap MG3Instructions");
	}

	/// <summary>
	/// Clones at z 0, the depth of the play field, where the character's box can meet it.
	/// </summary>
	static GameObject Bird (float x, float y) {
		GameObject prefab = Play.Get<SpawnObjects>("BirdSpawner").obstacles[0];
		return (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0f), Quaternion.identity);
	}

	static MG3GameScore Score () {
		return Play.Get<MG3GameScore>("Score");
	}

	[Fact]
	public void ATapOnTheInstructionsStartsTheScrollAndTheCharacterHopsOntoABlock () {
		Play.Start("IslandHop");
		character = GameObject.Find("Character");
		// Before the tap, a second passes without the score text, and the first land block stays
		// at x -8.
		Assert.DoesNotContain("Score -6.00 5.00 \"", Play.Do("wait 1", "look"));
		Assert.Equal(-8f, GameObject.Find("LandBlock(Clone)").transform.position.x);
		Assert.Contains("Score -6.00 5.00 \"", Play.Do("tap MG3Instructions", "look"));
		Play.Do("tap MoveUp");
		Assert.False(character.GetComponent<MoveCharacter>().jumpAble);
		Assert.True(character.rigidbody.velocity.y > 0f);
		// Within 0.8 s the hop has ended at y 0. By then the blocks have scrolled past x -11, and
		// six of them exist.
		Play.Do("wait 0.8");
		Assert.True(character.GetComponent<MoveCharacter>().jumpAble);
		Assert.Equal(0f, character.transform.position.y, 1);
		Assert.True(GameObject.Find("LandBlock(Clone)").transform.position.x < -11f);
		Assert.Equal(6, Play.Count("LandBlock(Clone)"));
		// BirdSpawner's y must be one of three fixed heights.
		Assert.Contains(GameObject.Find("BirdSpawner").transform.position.y, new[] { -0.1039099f, 1.331291f, 3f });
	}

	[Fact]
	public void ABirdMetFromAboveBouncesAndPaysItsPoints () {
		StartPlaying();
		// Starting above the bird while falling at 1 per second makes the meeting count as from
		// above. The result is two bird sounds, 5 bonus points, an upward bounce, the bird removed
		// and play going on.
		character.transform.position = new Vector3(0f, 4f, 0f);
		character.rigidbody.velocity = new Vector3(0f, -1f, 0f);
		GameObject bird = Bird(0f, 3f);
		Assert.Equal("sound: bird\nsound: bird\n", Play.Do("wait 0.02").Replace("\r", ""));
		Assert.Equal(5f, Score().bonusPoints);
		Assert.True(character.rigidbody.velocity.y > 0f);
		Assert.DoesNotContain(bird, Engine.Objects);
		Assert.False(Play.Get<PauseGame>("CodeBlock").gamePaused);
	}

	[Theory]
	[InlineData(30f, 0f, "C", true)]
	[InlineData(50f, 0f, "B", true)]
	[InlineData(100f, 0f, "A", true)]
	[InlineData(140f, 200f, "S", false)]
	public void ABirdMetFromTheSideLosesWithARankAndANewHighscoreOnlyWhenBeaten (float bonus, float highscore, string rank, bool isNew) {
		// Ranks follow bonusPoints: 30 gives C, 50 gives B, 100 gives A and 140 gives S. With 200
		// stored, the S run is no new highscore, so *NEW* is absent and 200 stays; otherwise
		// Score().score is saved.
		StartPlaying(() => PlayerPrefs.SetFloat("MG3Highscore", highscore));
		Score().bonusPoints = bonus;
		// A bird at x 1.1, y 0.2 meets the character from the side, which pauses the game and
		// shows the lose screen within 0.1 s.
		Bird(1.1f, 0.2f);
		string shown = Play.Do("wait 0.1", "look");
		Assert.True(Play.Get<PauseGame>("CodeBlock").gamePaused);
		Assert.Contains(" - Rank: " + rank + "\"", shown);
		Assert.Equal(isNew, shown.Contains("*NEW*"));
		Assert.Equal(isNew ? Score().score : highscore, PlayerPrefs.GetFloat("MG3Highscore"));
		Assert.DoesNotContain("Score -6.00 5.00 \"", shown);
		Assert.Equal("level: IslandHop\n", Play.Do("tap BigReplayButton(Clone)").Replace("\r", ""));
	}

	[Fact]
	public void PauseThenUnpauseAndSmallReplayPlaysAgain () {
		StartPlaying();
		Play.Do("tap PauseButton");
		Assert.True(Play.Get<PauseGame>("CodeBlock").gamePaused);
		// Pausing shows four objects tagged Buttons and freezes the land blocks; unpausing removes
		// all four.
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("Buttons").Length);
		float x = GameObject.Find("LandBlock(Clone)").transform.position.x;
		Play.Do("wait 1");
		Assert.Equal(x, GameObject.Find("LandBlock(Clone)").transform.position.x);
		Play.Do("tap UnpauseButton(Clone)");
		Assert.False(Play.Get<PauseGame>("CodeBlock").gamePaused);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Buttons"));
		Assert.Equal("level: IslandHop\n", Play.Do("tap PauseButton", "tap SmallReplay(Clone)").Replace("\r", ""));
	}

	[Fact]
	public void FallingInTheWaterLosesAndExitGoesToTheMenu () {
		StartPlaying();
		// With no input, the lose screen is up within 2 s.
		Play.Do("wait 2");
		Assert.NotNull(GameObject.Find("loseScreen(Clone)"));
		Assert.Equal("level: LSLoadingscreen\nlevel: rootViewController\n", Play.Do("tap ExitButton(Clone)", "wait 0.02").Replace("\r", ""));
	}

	[Fact]
	public void IncrementSpeedShortensTheBirdDelayToItsFloorAndWidensTheRange () {
		StartPlaying();
		SpawnObjects birds = Play.Get<SpawnObjects>("BirdSpawner");
		// bonusPoints 11 sets the bird delay to 1.75 and the range to 2. At 22, a delay forced to
		// 0.3 comes back up to its floor of 0.5, and the range stays 2.
		Score().bonusPoints = 11f;
		Play.Do("wait 0.02");
		Assert.Equal(1.75f, birds.delay);
		Assert.Equal(2, birds.ObstaclesRange);
		birds.delay = 0.3f;
		Score().bonusPoints = 22f;
		Play.Do("wait 0.02");
		Assert.Equal(0.5f, birds.delay);
		Assert.Equal(2, birds.ObstaclesRange);
	}

	[Fact]
	public void BubblesSpawnAPiranhaThatLeapsWithItsSound () {
		StartPlaying();
		// A disabled collider is left out of Physics' collider list, so the character meets
		// nothing while the test waits up to 15 s for bubbles and then a piranha.
		character.GetComponent<BoxCollider>().enabled = false;
		Assert.NotNull(Play.Until("Bubbles(Clone)", 10f));
		GameObject piranha = Play.Until("Piranha(Clone)", 5f);
		// The piranha must leap upward with its sound, and the bubbles must be gone by then.
		Assert.Contains("sound: piranha", Play.Do("wait 0.02"));
		Assert.True(piranha.rigidbody.velocity.y > 0f);
		Assert.Null(GameObject.Find("Bubbles(Clone)"));
	}

	[Fact]
	public void InStoryModeAScoreOverFiftyGoesBackToTheStoryAtBookmarkNine () {
		// Bookmark 9 is the last story page, after the Island Hop pages 6 to 8 that Levels.Story
		// builds.
		StartPlaying(() => PlayerPrefs.SetInt("Storymode", 1));
		Assert.Contains("MG3StoryScore 0.00 5.00 \"", Play.Do("wait 0.02", "look"));
		Score().bonusPoints = 50f;
		Assert.Equal("level: LSLoadingscreen\nlevel: storymode\n", Play.Do("wait 0.04").Replace("\r", ""));
		Assert.Equal(9, PlayerPrefs.GetInt("StorymodeBookmark"));
	}

	[Fact]
	public void TheSelectedSkinsTexturesGoOnTheCharacter () {
		// MGSkinID 3 puts Skin3 textures on the character and on its state sprite sheets,
		// including index 2, which uses an MG1 texture name.
		StartPlaying(() => PlayerPrefs.SetFloat("MGSkinID", 3f));
		StateAnimationChangers states = character.GetComponent<StateAnimationChangers>();
		Assert.Equal("Skin3 MG3StandLeft", character.renderer.material.mainTexture.name);
		Assert.Equal("Skin3 MG1RunRight", states.spritesheets[2].material.mainTexture.name);
		Assert.Equal("Skin3 MG3JumpRight", states.spritesheets[5].material.mainTexture.name);
	}
}
