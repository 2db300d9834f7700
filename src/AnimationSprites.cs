/*
 * Steps a sprite-sheet texture through its frames by shifting the material's horizontal texture
 * offset. Each frame it reads the shared pause flag from the "CodeBlock" object and does nothing
 * while that flag is set. At the end of a run of frames, if more than one material is listed, it
 * may switch to a neighbouring material.
 */
using UnityEngine;

public class AnimationSprites : MonoBehaviour {
	//enter the number of frames on the sprite
	public int numberOfFrames;
	public float speed;
	
	public Material[] materialsList;
	
	private float buffer;
	
	private float frameIndex;
	private bool gamePaused;
	public int selectedMaterialIndex;
	
	private Vector2 tempV2;
	
	// Use this for initialization
	void Start ()
	{
		buffer = 0f;
		renderer.material.SetTextureOffset ("_MainTex", new Vector2 (1f/numberOfFrames * frameIndex, 1));
		gamePaused = false;
	}
		
	// Update is called once per frame
	void Update ()
	{	
		gamePaused = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused;
		
		if (!gamePaused) {
			if (buffer > 1) {
				if(frameIndex > numberOfFrames-1){
					frameIndex = 0;
					
					if(materialsList.Length > 1){
						RandomAnimations();
					}
				}else{
					frameIndex+= 1f/(1f/Time.deltaTime);
					buffer--;
				}
				
				// Adds one frame width and drops the whole-number part so x stays between 0 and 1.
				// With 4 frames, 0.75 becomes 1.0 and then 0.25.
				tempV2.x = renderer.material.GetTextureOffset("_MainTex").x + (1f/numberOfFrames) - (int)renderer.material.GetTextureOffset("_MainTex").x;
				tempV2.y = renderer.material.GetTextureOffset("_MainTex").y;
				
				renderer.material.SetTextureOffset ("_MainTex", tempV2);
			}
			// 1f/(1f/Time.deltaTime) equals deltaTime, so speed counts frame steps per second.
			buffer += speed * (1f/(1f/Time.deltaTime));
		}
	}
		
	void RandomAnimations(){
		// Integer Random.Range leaves out the upper bound, so this picks one below, the same or
		// one above the current index. The checks below pull -1 back to 0 and Length back to the
		// last index.
		selectedMaterialIndex = Random.Range(selectedMaterialIndex - 1,selectedMaterialIndex + 2);
			
		if(selectedMaterialIndex < 0){
			selectedMaterialIndex = 0;
		}else if(selectedMaterialIndex == materialsList.Length){
			selectedMaterialIndex = materialsList.Length - 1;
		}
		renderer.material = materialsList[selectedMaterialIndex];
	}
}
