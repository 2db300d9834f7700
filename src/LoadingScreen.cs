using UnityEngine;

public class LoadingScreen : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		Application.LoadLevel(PlayerPrefs.GetString("LevelToLoad"));
	}
}
