using UnityEngine;

public class SkinID : MonoBehaviour {

    /// <summary>
    /// Compared by equality with the saved MGSkinID, so each skin needs its own value.
    /// </summary>
    public float skinID;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
