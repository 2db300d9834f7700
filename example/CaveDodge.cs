// Level cocoDodge, Cave Dodge: icicles, projectiles and ghosts to dodge, watermelons to catch.
using UnityEngine;

public static partial class Levels {
	// Where MG2Ghost and MG2Highspawner put things.
	const float caveZ = -3.44895f;

	static void CocoDodge () {
		// This holder has the same name as the character sprite made below as its child, so look
		// MG2Character lists both.
		GameObject pause = Make("MG2Character", 0f, 0f, caveZ);
		pause.AddComponent<MG2PauseGame>().pauseGame = true;
		GameObject character = Sprite("MG2Character", 0f, 0f, caveZ, pause);
		MG2MoveCharacter move = character.AddComponent<MG2MoveCharacter>();
		move.speed = 5f;
		Body(character, true);
		// A default-size BoxCollider, set through no Box call, to go with the falling body above.
		character.AddComponent<BoxCollider>();
		UnlockableAnimationSprites sprites = character.AddComponent<UnlockableAnimationSprites>();
		sprites.numberOfFrames = 1;
		sprites.speed = 10f;
		sprites.materialsList = new Material[0];
		MG2StateAnimationChanger states = character.AddComponent<MG2StateAnimationChanger>();
		states.target = character;
		// Sheets and frame counts pair by index: MG2Stand has 1 frame, MG2Jump 2 and each run 12.
		// Entry 0 is the standing sheet, which the renderer starts on below.
		string[] sheets = { "MG2Stand", "MG2Jump", "MG2RunLeft", "MG2RunRight" };
		int[] frames = { 1, 2, 12, 12 };
		states.spritesheets = new MG2StateAnimationChanger.Spritesheet[sheets.Length];
		for (int i = 0; i < sheets.Length; i++)
			states.spritesheets[i] = new MG2StateAnimationChanger.Spritesheet { material = new Material(sheets[i]), numberOfFrames = frames[i] };
		// Replaces the material that Sprite gave, the one named MG2Character, with the standing
		// sheet's.
		character.renderer.material = states.spritesheets[0].material;

		// The walls are 1 wide and 6 high, centred at x ±4.5 and y 1.5. They span y -1.5 to 4.5
		// and leave the play area between x -4 and 4.
		GameObject leftwall = Make("Leftwall", -4.5f, 1.5f, caveZ);
		Box(leftwall, 1f, 6f);
		leftwall.AddComponent<MG2Bounce>();
		GameObject rightwall = Make("Rightwall", 4.5f, 1.5f, caveZ);
		Box(rightwall, 1f, 6f);
		rightwall.AddComponent<MG2Bounce>();
		// The floor is 10 wide at y -1, so its top is at y -0.5 and it reaches x ±5, under both
		// walls.
		GameObject floor = Make("MG2Floor", 0f, -1f, caveZ);
		Box(floor, 10f, 1f);
		floor.AddComponent<MG2Jumpable>();
		// Made with Make, so it has no renderer, only an 8 by 1 trigger at the spawner's height,
		// spanning x -4 to 4 between the walls.
		Box(Make("MG2Background", 0f, 3.691796f, caveZ), 8f, 1f, true);
		Make("MG2Light", 0f, 3f, -6f).AddComponent<MG2Lightmotion>().speed = 1f;

		// Prefab below takes this screen and all its text and button children out of the scene, so
		// none of it shows until a script copies it.
		GameObject loseScreen = Make("MG2LoseScreen", 0f, 1f, -8.5f, null, "LoseScreen");
		loseScreen.AddComponent<MG2LoseEvents>();
		Text("MG2LoseScoreText", "", 0f, 3f, -8.5f, loseScreen);
		Text("MG2LoseBonusText", "", 0f, 2f, -8.5f, loseScreen);
		Text("MG2LoseTotalText", "", 0f, 1f, -8.5f, loseScreen);
		Text("MG2LoseHighscoresText", "", 0f, 0f, -8.5f, loseScreen);
		Button("HomeButton", -2f, -2f, -9f, loseScreen);
		Button("ReplayButton", 2f, -2f, -9f, loseScreen);
		Prefab(loseScreen);

		GameObject ghost = Sprite("MG2Ghost", -3f, 0.75f, caveZ, null, "Ghost");
		MG2Ghost ghostMove = ghost.AddComponent<MG2Ghost>();
		ghostMove.speed = 1f;
		ghostMove.leftRightCenter = 1;
		// loseScreen is already a prefab here, so the lose component points at the template.
		// Engine.Copy keeps that reference, since the screen lies outside any copied tree.
		Hazard(ghost, loseScreen);

		GameObject score = Text("MG2Score", "", -3f, 5f, -8f, null, "Score");
		// With the renderer off, Program's look prints no text for this object.
		score.renderer.enabled = false;
		MG2GameScore gameScore = score.AddComponent<MG2GameScore>();
		// Prefab takes the ghost out of the scene, so MG2GameScore holds only a template of it.
		gameScore.ghost = Prefab(ghost);
		gameScore.interval = 5f;
		// A second object with the Score tag.
		GameObject bonus = Text("MG2Bonus", "", 3f, 5f, -8f, null, "Score");
		bonus.renderer.enabled = false;
		bonus.AddComponent<MG2WatermelonLogo>();
		MG2StoryScore storyScore = Text("MG2StoryScore", "", 0f, 5f, -8f).AddComponent<MG2StoryScore>();
		storyScore.score = score;
		storyScore.WinScore = 50f;

		// The icicle and the watermelon start at the spawner's height, and both become prefabs in
		// its list.
		GameObject icicle = Sprite("MG2Icicle", 0f, 3.691796f, caveZ, null, "Obstacle");
		icicle.AddComponent<MG2Icicle>().lifespan = 1.5f;
		Hazard(icicle, loseScreen);
		GameObject melon = Sprite("MG2Watermelon", 0f, 3.691796f, caveZ);
		melon.AddComponent<MG2Watermelon>();
		// The melon gets a body without gravity and only a trigger, unlike the hazards, which also
		// get a solid box.
		Body(melon, false);
		Box(melon, 1f, 1f, true);
		MG2Highspawner spawner = Make("MG2Highspawner", 0f, 3.691796f, caveZ).AddComponent<MG2Highspawner>();
		spawner.objects = new GameObject[] { Prefab(icicle), Prefab(melon) };
		spawner.delay = 3f;

		// The projectile starts on the shooter. Unlike Hazard, it falls with gravity and has only
		// a 0.5 trigger.
		GameObject projectile = Sprite("MG2Projectile", 4f, 4f, caveZ);
		projectile.AddComponent<MG2LoseCollision>().loseScreen = loseScreen;
		Body(projectile, true);
		Box(projectile, 0.5f, 0.5f, true);
		MG2Shooter shooter = Make("MG2Shooter", 4f, 4f, caveZ).AddComponent<MG2Shooter>();
		shooter.projectiles = new GameObject[] { Prefab(projectile) };
		shooter.spawnIntervals = 4;
		shooter.target = character;
		shooter.lifespan = 3f;

		MG2LoadSkins skins = Make("MG2LoadSkins", 0f, 0f, 0f).AddComponent<MG2LoadSkins>();
		skins.character = character;
		// One skin per skinScores entry, four in all; skin 2's textures, for example, are named
		// "Skin2 MG2FrontView" and so on.
		skins.skinList = new MG2LoadSkins.Skins[skinScores.Length];
		for (int id = 0; id < skinScores.Length; id++) {
			Texture[] looks = Textures("Skin" + id, "MG2FrontView", "MG2JumpCycle", "MG2RunLeft", "MG2RunRight");
			skins.skinList[id] = new MG2LoadSkins.Skins { SkinID = id, MG2FrontView = looks[0], MG2JumpCycle = looks[1], MG2RunLeft = looks[2], MG2RunRight = looks[3] };
		}
		// The character's textures start as skin 0's.
		move.StandTex = skins.skinList[0].MG2FrontView;
		move.JumpTex = skins.skinList[0].MG2JumpCycle;
		move.RunLeft = skins.skinList[0].MG2RunLeft;
		move.RunRight = skins.skinList[0].MG2RunRight;

		// A solid 6 by 3 box at z -9, in front of the play field and the buttons.
		Box(Sprite("MG2Instructions", 0f, 1f, -9f), 6f, 3f);
		Button("MoveLeft", -3f, -3.5f, -8f);
		Button("MoveRight", 0f, -3.5f, -8f);
		Button("MoveUp", 3f, -3.5f, -8f);
	}

	// A hazard of the cave: a body with no gravity of its own, a solid box for the walls and the floor,
	// and a trigger that loses the game when it meets the character.
	static void Hazard (GameObject hazard, GameObject loseScreen) {
		hazard.AddComponent<MG2LoseCollision>().loseScreen = loseScreen;
		Body(hazard, false);
		// Both boxes are 1 by 1 on the same centre, so the solid box and the trigger cover the
		// same area.
		Box(hazard, 1f, 1f);
		Box(hazard, 1f, 1f, true);
	}
}
