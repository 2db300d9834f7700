using UnityEngine;

/// <summary>
/// Swaps the target's spritesheet material and frame count when stateIndexValue changes.
/// </summary>
public class MG2StateAnimationChanger : MonoBehaviour {


    [System.Serializable] // <--- This will make the class appear in the inspector
    public class Spritesheet
    {
        public Material material;
        public int numberOfFrames;
    }

    // Here we put the actual object list into the inspector
    public Spritesheet[] spritesheets;

    public GameObject target;
    public int stateIndexValue;
    private int previousState;

    private Vector2 tempV2;
	// Use this for initialization
	void Start () {
        previousState = stateIndexValue;
        tempV2.y = 1f;
	}
	
	// Update is called once per frame
	void Update () {

        // Work is done only on a state change. stateIndexValue must be a valid index into
        // spritesheets.
        if (stateIndexValue != previousState)
        {
            target.renderer.material = spritesheets[stateIndexValue].material;
            // Shows one frame's width of the sheet. For example, 12 frames gives a scale of
            // 0.0833. numberOfFrames must not be 0.
            tempV2.x = 1f / spritesheets[stateIndexValue].numberOfFrames;
            target.renderer.material.SetTextureScale("_MainTex", tempV2);
            // Keeps the animator's frame count matched to the new sheet.
            target.GetComponent<UnlockableAnimationSprites>().numberOfFrames = spritesheets[stateIndexValue].numberOfFrames;
            previousState = stateIndexValue;
        }
	}
}
