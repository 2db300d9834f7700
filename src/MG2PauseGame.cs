using UnityEngine;

/// <summary>
/// Holds the shared pause flag. Other scripts read and write it; this class has no logic of its
/// own.
/// </summary>
public class MG2PauseGame : MonoBehaviour {
    public bool pauseGame;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
