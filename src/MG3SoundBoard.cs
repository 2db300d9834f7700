using UnityEngine;

/// <summary>
/// Clip holder found through the Soundblock tag. Other scripts play bird and piranha from it.
/// </summary>
public class MG3SoundBoard : MonoBehaviour {
	
	public AudioClip backgroundSound;
	
	public AudioClip bird;
	public AudioClip piranha;
	public AudioClip log;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
