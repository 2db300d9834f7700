using UnityEngine;

public class MaterialList : MonoBehaviour {
    public Material material1;
    public Material material2;



    public int numberOfFrames1;
    public int numberOfFrames2;
    // Use this for initialization

   

    void Start ()
    {
        // Sets each material to show one frame's width. For example, 4 frames gives a scale of
        // 0.25.
        material1.SetTextureScale("_MainTex", new Vector2(1.0f / numberOfFrames1, 1f));
        material2.SetTextureScale("_MainTex", new Vector2(1.0f / numberOfFrames2, 1f));

    }
    
	// Update is called once per frame
	void Update () {
	
	}
}
