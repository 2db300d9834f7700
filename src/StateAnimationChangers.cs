/*
 * When stateIndexValue changes, the target gets the matching spritesheet material. Its texture
 * scale and its AnimationSprites frame count are set so that one frame fills the mesh.
 */
using UnityEngine;

public class StateAnimationChangers : MonoBehaviour {

	//Animation Changing

	[System.Serializable]
	public class Spritesheet
	{
		public Material material;
		public int numberOfFrames;
	}

	public Spritesheet[] spritesheets;
	public GameObject target;
	public int stateIndexValue;
	private int previousState;
	private Vector2 tempV2;

	void Start()
	{
		previousState = stateIndexValue;
		tempV2.y = 1;
	}


	void Update()
	{


		if(stateIndexValue != previousState)
		{
			target.renderer.material = spritesheets[stateIndexValue].material;
			// Example: a sheet with 4 frames gives an x scale of 0.25, showing one quarter; y
			// stays 1 as set in Start.
			tempV2.x = 1f/spritesheets[stateIndexValue].numberOfFrames;
			target.renderer.material.SetTextureScale("_MainTex", tempV2);
			target.GetComponent<AnimationSprites>().numberOfFrames = spritesheets[stateIndexValue].numberOfFrames;
			previousState = stateIndexValue;
		}
	}
}
