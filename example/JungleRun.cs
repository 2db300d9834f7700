// Level JungleRun: obstacles and potions come along three lanes from the left; the character dodges them.
using UnityEngine;

public static partial class Levels {
	static void JungleRun () {
		// MG1MoveObstacles and MG1GameScore look up PauseGame on this CodeBlock object each frame.
		// Its pause flag keeps its default here, unlike Island Hop, which starts paused.
		GameObject codeBlock = Make("CodeBlock", 0f, 0f, 0f, null, "CodeBlock");
		codeBlock.AddComponent<PauseGame>();
		// At speed 6 and 0.02 s a frame, each unpaused frame moves every Obstacle-tagged object
		// 0.12 to the right.
		codeBlock.AddComponent<MG1MoveObstacles>().obstacleSpeed = 6f;

		// Centred at x -2 and 24 wide, the ground spans x -14 to 10. Its first animation material
		// is the one that Sprite gave it.
		GameObject ground = Sprite("Ground", -2f, -1f, 0f);
		AnimationSprites groundSprites = ground.AddComponent<AnimationSprites>();
		groundSprites.numberOfFrames = 80;
		groundSprites.speed = 10f;
		groundSprites.materialsList = new Material[] { ground.renderer.material, new Material("Ground2"), new Material("Ground3") };
		Box(ground, 24f, 1f);
		Box(ground, 24f, 1f, true);
		ground.AddComponent<Jumpable>();

		// Made at the origin, then moved to x 6, near the right end of the ground.
		Character("MG1Stand", "MG1RunLeft", "MG1RunRight", "MG1JumpLeft", "MG1Duck", "MG1JumpRight").transform.position = new Vector3(6f, 0f, 0f);

		GameObject score = Text("Score", "", -8f, 5f, -5f, null, "Score");
		// Unlike the other two levels, the score text keeps its renderer on, so look shows it as
		// seconds times a hundred.
		score.AddComponent<MG1GameScore>();
		MG1StoryScore storyScore = Text("MG1StoryScore", "", 0f, 5f, -5f).AddComponent<MG1StoryScore>();
		storyScore.score = score;
		storyScore.WinScore = 50f;

		// At x 12, the destroyer's 1 by 4 trigger spans y 0 to 4 and covers the spawn lanes at y
		// 0, 1.5 and 3, which travel right from x -12.
		GameObject destroyer = Make("DestroyObstacles", 12f, 2f, 0f);
		Box(destroyer, 1f, 4f, true);
		Body(destroyer, false);
		destroyer.AddComponent<DestroyObstacles>();

		Button("MoveLeft", -6f, -4f, -5f);
		Button("MoveRight", -3f, -4f, -5f);
		Button("MoveUp", 3f, -4f, -5f);
		Button("MoveDown", 6f, -4f, -5f);

		GameObject spawner = Make("Spawner", -12f, 0f, 0f);
		MG1SpawnObstacles spawn = spawner.AddComponent<MG1SpawnObstacles>();
		spawn.spawnDelay = 1.5f;
		spawn.SpawnPositionTop = new Vector4(-12f, 3f, 0f, 0f);
		spawn.SpawnPositionMiddle = new Vector4(-12f, 1.5f, 0f, 0f);
		spawn.SpawnPositionBottom = new Vector4(-12f, 0f, 0f, 0f);
		spawn.wavesPerSpeedIncrease = 5;
		spawn.speedToIncreasePerInterval = 1;
		spawn.wavesPerSpawnDelayReduction = 5;
		spawn.maximumWaveMovementSpeed = 12;
		spawn.spawnDelayToReducePerInterval = 0.1f;
		spawn.minimumWaveSpawnDelayReduction = 1f;
		spawn.wavesToWin = 50;

		// Tagged Obstacle so that MG1MoveObstacles moves its copies; as a prefab, the template
		// itself is out of the scene.
		spawn.ObstacleObject = Sprite("Obstacle", -12f, 0f, 0f, null, "Obstacle");
		Box(spawn.ObstacleObject, 1f, 1f, true);
		spawn.ObstacleObject.AddComponent<MG1SpeedBooster>().speedBoost = 1f;
		Prefab(spawn.ObstacleObject);
		// Must sit on the same object as MG1SpawnObstacles, because getRandomObject reads
		// ObstacleObject from it.
		MG1ObstacleMaterials materials = spawner.AddComponent<MG1ObstacleMaterials>();
		materials.materials = new Material[] { new Material("Obstacle1"), new Material("Obstacle2") };
		// Holds the same two obstacle materials, with 2 and 4 frames.
		MaterialList sheets = spawner.AddComponent<MaterialList>();
		sheets.material1 = materials.materials[0];
		sheets.material2 = materials.materials[1];
		sheets.numberOfFrames1 = 2;
		sheets.numberOfFrames2 = 4;

		GameObject poison = Prefab(Make("Poison", 0f, 0f, 0f, null, "Poison"));
		string[] potions = { "BluePotion", "RedPotion", "GreyPotion", "GreenPotion", "RainbowPotion" };
		spawn.potions = new GameObject[potions.Length];
		// Five untagged trigger potions, each made a prefab, all sharing the one Poison prefab and
		// a length of 5.
		for (int i = 0; i < potions.Length; i++) {
			spawn.potions[i] = Sprite(potions[i], -12f, 0f, 0f);
			Box(spawn.potions[i], 1f, 1f, true);
			PotionScript potion = spawn.potions[i].AddComponent<PotionScript>();
			potion.poison = poison;
			potion.potionLength = 5;
			Prefab(spawn.potions[i]);
		}

		spawn.WinScreen = Prefab(Text("WinScreen", "You made it!", 0f, 1f, -5.5f));
		spawn.ReplayButton = Prefab(Button("ReplayButton", -2f, -1f, -6f));
		spawn.ContinueButton = Prefab(Button("ContinueButton", 2f, -1f, -6f));
	}

	// The character of Jungle Run and Island Hop, with its six sprite sheets:
	// stand, run left, run right, jump left or forward, duck, jump right.
	static GameObject Character (params string[] sheets) {
		GameObject character = Make("Character", 0f, 0f, 0f);
		MoveCharacter move = character.AddComponent<MoveCharacter>();
		move.speed = 5;
		move.moveVariable = 1f;
		move.colliderSize = 0.5f;
		move.colliderZPosition = -0.25f;
		StateAnimationChangers states = character.AddComponent<StateAnimationChangers>();
		states.target = character;
		states.spritesheets = new StateAnimationChangers.Spritesheet[sheets.Length];
		// Frame counts follow the sheet order: stand 1, run left 12, run right 12, jump left 2,
		// duck 1, jump right 2. Callers must pass at most six sheets, the length of this table.
		int[] frames = { 1, 12, 12, 2, 1, 2 };
		for (int i = 0; i < sheets.Length; i++)
			states.spritesheets[i] = new StateAnimationChangers.Spritesheet { material = new Material(sheets[i]), numberOfFrames = frames[i] };
		// Make gives no renderer, so the character's renderer is added here with the standing
		// sheet.
		character.AddComponent<MeshRenderer>().material = states.spritesheets[0].material;
		AnimationSprites sprites = character.AddComponent<AnimationSprites>();
		sprites.numberOfFrames = 1;
		sprites.speed = 10f;
		sprites.materialsList = new Material[0];
		Body(character, true);
		character.AddComponent<BoxCollider>();
		return character;
	}
}
