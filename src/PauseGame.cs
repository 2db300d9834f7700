using UnityEngine;

/// <summary>
/// Shared pause flag that many scripts read through the CodeBlock tag. It does not change
/// Time.timeScale, so physics keeps running.
/// </summary>
public class PauseGame : MonoBehaviour {
	//code block object that has all the objects in the scene parented to it
	
	//boolean to pause everything in the scene if necessary
	public bool gamePaused;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
