/*
 * Drives levels through Play and checks the sheet animation scripts from outside: the ground's
 * texture offset advances and freezes while paused, its material moves only to neighbouring
 * indices, and the character's sheet steps while it runs.
 */
using System;
using UnityEngine;
using Xunit;

public class SpritesTests {
	[Fact]
	public void AnimationSpritesStepThroughTheSheetAndPauseWithTheGame () {
		Play.Start("JungleRun");
		Material ground = GameObject.Find("Ground").renderer.material;
		// a jump in the level's first frame shows the jump sheet: every Start comes before any Update
		Play.Do("tap MoveUp");
		Assert.Equal("MG1JumpLeft", GameObject.Find("Character").renderer.material.name);
		Play.Do("wait 1");
		float x = ground.mainTextureOffset.x;
		Assert.True(x >= 9f / 80);
		// The pause flag is set on the script directly rather than through a command, so the next
		// wait runs with the game paused.
		Play.Get<PauseGame>("CodeBlock").gamePaused = true;
		Play.Do("wait 1");
		Assert.Equal(x, ground.mainTextureOffset.x);
	}

	[Fact]
	public void AtTheEndOfASheetANearMaterialIsPickedAtRandom () {
		Play.Start("JungleRun");
		AnimationSprites sprites = Play.Get<AnimationSprites>("Ground");
		sprites.numberOfFrames = 1;
		int changes = 0;
		// last starts at 0, so the first step also checks that the ground begins at index 0 or 1.
		for (int i = 0, last = 0; i < 200; i++, last = sprites.selectedMaterialIndex) {
			Play.Do("wait 0.02");
			Assert.True(Math.Abs(sprites.selectedMaterialIndex - last) <= 1);
			Assert.Same(sprites.materialsList[sprites.selectedMaterialIndex], sprites.renderer.material);
			if (sprites.selectedMaterialIndex != last) changes++;
		}
		// Only real changes are counted, so this shows the pick keeps moving over many steps.
		Assert.True(changes > 1);
	}

	[Fact]
	public void UnlockableAnimationSpritesStepWhileTheCharacterRuns () {
		Play.Start("cocoDodge");
		Play.Do("tap MG2Instructions");
		GameObject character = GameObject.Find("MG2LoadSkins").GetComponent<MG2LoadSkins>().character;
		Play.Do("hold MoveRight 0.5");
		Assert.Equal(12, character.GetComponent<UnlockableAnimationSprites>().numberOfFrames);
		Assert.NotEqual(0f, character.renderer.material.mainTextureOffset.x);
	}
}
