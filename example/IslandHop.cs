// Level IslandHop, Island Hop: land blocks and birds scroll to the left over the water; piranhas leap out of it.
using UnityEngine;

public static partial class Levels {
	static void IslandHop () {
		// Tagged CodeBlock for MG3GameScore, which reads PauseGame from it every frame. The level
		// starts paused, so the score stays at zero until that flag is cleared.
		GameObject codeBlock = Make("CodeBlock", 0f, 0f, 0f, null, "CodeBlock");
		codeBlock.AddComponent<PauseGame>().gamePaused = true;
		ShiftAllObjects shift = codeBlock.AddComponent<ShiftAllObjects>();
		shift.speedMultiplyer = 1f;
		MG3SoundBoard sounds = Make("Soundblock", 0f, 0f, 0f, null, "Soundblock").AddComponent<MG3SoundBoard>();
		sounds.backgroundSound = new AudioClip("background");
		sounds.bird = new AudioClip("bird");
		sounds.piranha = new AudioClip("piranha");
		sounds.log = new AudioClip("log");

		// Hidden, as in Cave Dodge; MG3GameScore still writes the score into it.
		GameObject score = Text("Score", "", -6f, 5f, -5f, null, "Score");
		score.renderer.enabled = false;
		score.AddComponent<MG3GameScore>();
		MG3StoryScore storyScore = Text("MG3StoryScore", "", 0f, 5f, -5f).AddComponent<MG3StoryScore>();
		storyScore.score = score;
		storyScore.WinScore = 50f;

		// The six sheets come in Character's order, and the run-right sheet is the one named
		// MG1RunRight, with 12 frames.
		GameObject character = Character("MG3StandLeft", "MG3RunLeft", "MG1RunRight", "MG3JumpLeft", "MG3Duck", "MG3JumpRight");
		character.AddComponent<AudioSource>();
		MG3LoadSkin skins = Make("MG3LoadSkin", 0f, 0f, 0f).AddComponent<MG3LoadSkin>();
		skins.character = character;
		skins.skinList = new MG3LoadSkin.Skins[skinScores.Length];
		for (int id = 0; id < skinScores.Length; id++) {
			// Seven textures per skin, named after the skin, such as "Skin1 MG3Duck"; the fields
			// below take them by the same indexes, not in Character's sheet order.
			Texture[] looks = Textures("Skin" + id, "MG1RunRight", "MG1JumpRight", "MG3RunLeft", "MG3Duck", "MG3StandLeft", "MG3JumpRight", "MG3JumpLeft");
			skins.skinList[id] = new MG3LoadSkin.Skins { SkinID = id, MG1RunRight = looks[0], MG1JumpRight = looks[1], MG3RunLeft = looks[2],
				MG3Duck = looks[3], MG3StandLeft = looks[4], MG3JumpRight = looks[5], MG3JumpLeft = looks[6] };
		}

		// the screens of CollideLose
		GameObject loseScreen = Prefab(Sprite("loseScreen", 0f, 1f, -6f));
		// All eight are prefabs, out of the scene until copied; the big replay and unpause buttons
		// share x 3, y -2.
		GameObject pauseScreen = Prefab(Sprite("pauseScreen", 0f, 1f, -6f, null, "Buttons"));
		GameObject exitButton = Prefab(Button("ExitButton", -3f, -2f, -7f, null, "Buttons"));
		GameObject bigReplayButton = Prefab(Button("BigReplayButton", 3f, -2f, -7f));
		GameObject unPauseButton = Prefab(Button("UnpauseButton", 3f, -2f, -7f, null, "Buttons"));
		GameObject replayButton = Prefab(Button("SmallReplay", 0f, -2f, -7f, null, "Buttons"));
		GameObject loseScore = Prefab(Text("loseScore", "", 0f, 3f, -7f));
		GameObject highScore = Prefab(Text("highScore", "", 0f, 2f, -7f));
		// Gives an object a CollideLose holding all eight screen prefabs and returns the same
		// object, so it can wrap a Sprite or Make call in place.
		System.Func<GameObject, GameObject> loses = go => {
			CollideLose lose = go.AddComponent<CollideLose>();
			lose.loseScreen = loseScreen;
			lose.pauseScreen = pauseScreen;
			lose.exitButton = exitButton;
			lose.bigReplayButton = bigReplayButton;
			lose.unPauseButton = unPauseButton;
			lose.replayButton = replayButton;
			lose.loseScore = loseScore;
			lose.highScore = highScore;
			return go;
		};

		GameObject landBlock = Sprite("LandBlock", 12f, -1f, 0f, null, "Shiftables");
		landBlock.AddComponent<Speed>().speed = -4;
		Box(landBlock, 2.5f, 1f);
		Box(landBlock, 2.5f, 1f, true);
		landBlock.AddComponent<Jumpable>();
		// The land block becomes a prefab first. The loop then copies it into the scene at x -8,
		// -4, 0, 4 and 8, giving five blocks named LandBlock(Clone).
		Prefab(landBlock);
		for (float x = -8f; x < 10f; x += 4f) Object.Instantiate(landBlock, new Vector3(x, -1f, 0f), Quaternion.identity);
		// Spawns copies of the same land prefab at x 12, the right edge.
		GameObject landSpawner = Make("LandSpawner", 12f, -1f, 0f, null, "LowSpawn");
		SpawnObjects land = landSpawner.AddComponent<SpawnObjects>();
		land.delay = 1f;
		land.obstacles = new GameObject[] { landBlock };

		GameObject birdSpawner = Make("BirdSpawner", 12f, 1.331291f, 0f);
		SpawnObjects birds = birdSpawner.AddComponent<SpawnObjects>();
		birds.delay = 2f;
		birds.ObstaclesRange = 1;
		birds.obstacles = new GameObject[2];
		// Bird1 gets speed -6 and 5 points, and Bird2 gets speed -8 and 10 points. Each has a
		// CollideLose and a trigger but no body.
		for (int i = 0; i < birds.obstacles.Length; i++) {
			GameObject bird = loses(Sprite("Bird" + (i + 1), 12f, 1.331291f, 0f, null, "Birds"));
			Speed speed = bird.AddComponent<Speed>();
			speed.speed = -6 - 2 * i;
			speed.points = 5f + 5f * i;
			Box(bird, 1f, 1f, true);
			birds.obstacles[i] = Prefab(bird);
		}
		// The spawner's SinMovement is handed the spawner itself.
		birdSpawner.AddComponent<SinMovement>().birdSpawner = birdSpawner;
		IncrementSpeed increment = birdSpawner.AddComponent<IncrementSpeed>();
		increment.scoreIntervals = 10f;
		increment.delayReductionAmount = 0.25f;
		increment.minimumDelay = 0.5f;
		increment.score = score;

		// The piranha falls with gravity and has only a trigger. Its prefab goes into the bubbles,
		// and the bubbles' prefab goes into PiranhaSpawner, so neither is in the scene at the
		// start.
		GameObject piranha = loses(Sprite("Piranha", 5f, -3f, 0f));
		piranha.AddComponent<MG3JumpForce>();
		piranha.AddComponent<AudioSource>();
		Body(piranha, true);
		Box(piranha, 1f, 1f, true);
		GameObject bubbles = Sprite("Bubbles", 5f, -3f, 0f);
		MG3BubblesSpawner bubble = bubbles.AddComponent<MG3BubblesSpawner>();
		bubble.spawnObject = Prefab(piranha);
		bubble.spawnDelayMin = 1f;
		bubble.spawnDelayMax = 3f;
		Body(bubbles, false);
		Box(bubbles, 1f, 1f, true);
		MG3Pirahna piranhas = Make("PiranhaSpawner", 5f, -3f, 0f).AddComponent<MG3Pirahna>();
		piranhas.spawnDelay = 2f;
		piranhas.currentObject = Prefab(bubbles);

		// The water has no renderer, only a 26 by 2 lose trigger spanning x -13 to 13 and y -5 to
		// -3.
		Box(loses(Make("Water", 0f, -4f, 0f)), 26f, 2f, true);
		// Just past the water's left end sits a 1 by 20 trigger with a body that doesn't fall.
		GameObject destroyer = Make("DestroyObstacles", -14f, 0f, 0f);
		Box(destroyer, 1f, 20f, true);
		Body(destroyer, false);
		destroyer.AddComponent<DestroyObstacles>();

		Box(Sprite("MG3Instructions", 0f, 1f, -6f), 6f, 3f);
		Button("PauseButton", 8f, 5f, -5f);
		Button("MoveLeft", -6f, -5.5f, -5f);
		Button("MoveRight", -3f, -5.5f, -5f);
		Button("MoveDown", 3f, -5.5f, -5f);
		Button("MoveUp", 6f, -5.5f, -5f);
	}
}
