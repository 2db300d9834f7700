/*
 * Applies the skin chosen on the skin screen, saved as the float "MGSkinID", to the character's
 * main material and to its six state sprite sheets.
 */
using UnityEngine;

public class MG3LoadSkin : MonoBehaviour {
	
	
	[System.Serializable]
	public class Skins
	{
		public float SkinID;
		public Texture MG1RunRight;
		public Texture MG1JumpRight;
		public Texture MG3RunLeft;
		public Texture MG3Duck;
		public Texture MG3StandLeft;
		public Texture MG3JumpRight;
		public Texture MG3JumpLeft;
	}
	
	public Skins[] skinList;
	
	public GameObject character;
	float selectedID;
	
	// Use this for initialization
	void Start () {
	
		//gets the saved skin from the skin screen
		selectedID = PlayerPrefs.GetFloat("MGSkinID");		
		
		// Every entry whose ID equals the saved one writes its textures. With duplicate IDs the
		// last one wins, and with no match the textures are left unchanged. Slots 0 to 5 line up
		// with the stateIndexValue numbers MoveCharacter sets: stand, run left, run right, jump
		// left, duck, jump right.
		foreach (Skins skin in skinList) {
			if (skin.SkinID == selectedID) {
				character.renderer.material.mainTexture = skin.MG3StandLeft;
				character.GetComponent<StateAnimationChangers>().spritesheets[0].material.mainTexture = skin.MG3StandLeft;
				character.GetComponent<StateAnimationChangers>().spritesheets[1].material.mainTexture = skin.MG3RunLeft;
				character.GetComponent<StateAnimationChangers>().spritesheets[2].material.mainTexture = skin.MG1RunRight;
				character.GetComponent<StateAnimationChangers>().spritesheets[3].material.mainTexture = skin.MG3JumpLeft;
				character.GetComponent<StateAnimationChangers>().spritesheets[4].material.mainTexture = skin.MG3Duck;
				character.GetComponent<StateAnimationChangers>().spritesheets[5].material.mainTexture = skin.MG3JumpRight;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
