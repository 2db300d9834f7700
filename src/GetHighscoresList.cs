/*
 * Reads the three stored minigame highscores from PlayerPrefs when the object starts and writes
 * them into this object's TextMesh as labelled lines.
 */
using UnityEngine;

public class GetHighscoresList : MonoBehaviour {
	
	private float MG1Highscore;
	private float MG3Highscore;
	private float MG2Highscore;
    
	// Use this for initialization
	void Start () 
	{
	    getCurrentScores();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void getCurrentScores()
	{
		MG1Highscore = PlayerPrefs.GetFloat("MG1Highscore");
		MG2Highscore = PlayerPrefs.GetFloat("MG2Highscore");
		MG3Highscore = PlayerPrefs.GetFloat("MG3Highscore");
		// Each score is multiplied by 100 and truncated, so a stored 1.234 shows as 123; a key
		// that was never saved reads as 0.
		gameObject.GetComponent<TextMesh>().text = "Highscores:\nJungle Run\n" + (int)(MG1Highscore*100) + "\n\nCave Dodge\n" + (int)(MG2Highscore * 100) + "\n\nIsland Hop\n" + (int)(MG3Highscore * 100);
	}
	
	
}
