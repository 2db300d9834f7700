/*
 * Steps a spritesheet's texture offset sideways at a rate set by speed. At the end of a cycle it
 * may switch to a neighbouring material from materialsList.
 */
using UnityEngine;

public class UnlockableAnimationSprites : MonoBehaviour {
	public int numberOfFrames;
	public float speed;

	public Material[] materialsList;
	private float buffer;
	private float frameIndex;
	public int selectedMaterialIndex;
	//Buffer determines how many frames have been passed, when it exceeds 1 it will move to the next frame// 
	//Frame Index sets the current frame//
	void Start () {
		buffer = 0;
		renderer.material.SetTextureOffset ("_MainTex", new Vector2 ( 1f / numberOfFrames * frameIndex, 1f));
	}
	private Vector2 tempVector;
	void Update () {
		// buffer grows by speed times deltaTime each frame. For example, speed 10 at 60 fps passes
		// 1 after about 6 frames.
		if (buffer > 1) 
		{
			if(frameIndex > numberOfFrames - 1)
			{
				frameIndex=0;
				if(materialsList.Length > 1)
					RandomAnimations();
			}
			else
			{
				// 1/(1/deltaTime) equals deltaTime, so frameIndex grows by elapsed seconds per
				// step.
				frameIndex+=1/(1/Time.deltaTime);
				buffer--;
			}

			// Adds one frame width and subtracts the old integer part. With 4 frames, 0.75 becomes
			// 1.0, then 1.25 minus 1 gives 0.25.
			tempVector.x = gameObject.renderer.material.GetTextureOffset("_MainTex").x + 1/(float)(numberOfFrames) - (int)gameObject.renderer.material.GetTextureOffset("_MainTex").x;
			tempVector.y = gameObject.renderer.material.GetTextureOffset("_MainTex").y;

			renderer.material.SetTextureOffset("_MainTex", tempVector );
		}
		buffer+=speed*(1/(1/Time.deltaTime));
	}

	void RandomAnimations()
	{
		// The int upper bound is exclusive, so the index moves by -1, 0 or +1 and is then clamped
		// to the list.
		selectedMaterialIndex = Random.Range(selectedMaterialIndex-1, selectedMaterialIndex+2);

		if(selectedMaterialIndex<0)
			selectedMaterialIndex = 0;
		else if(selectedMaterialIndex == materialsList.Length)
			selectedMaterialIndex = materialsList.Length-1;

		renderer.material = materialsList[selectedMaterialIndex];
	}
}
