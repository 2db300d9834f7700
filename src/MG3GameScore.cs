/*
 * Scores Island Hop like MG1GameScore but keeps no highscore: it shows unpaused time plus bonus,
 * times a hundred. In story mode, above 50, it saves bookmark 9 and goes through the loading
 * screen to storymode.
 */
using UnityEngine;

public class MG3GameScore : MonoBehaviour {
	public float score;
	public float bonusPoints;
	
	private bool gamePaused;
	private float timePlayed;
	int storymodeInt;
	
	// Use this for initialization
	void Start () {
		storymodeInt = PlayerPrefs.GetInt("Storymode");
	}
	
	// Update is called once per frame
	void Update () {
		gamePaused = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused;
		
		if (!gamePaused)
		{
			timePlayed += Time.deltaTime;
			score = timePlayed + bonusPoints;
			gameObject.GetComponent<TextMesh>().text = ((int)(score * 100)) + "";
			
			//Win condition
			if (score > 50 && storymodeInt == 1){
				PlayerPrefs.SetString("LevelToLoad", "storymode");
				PlayerPrefs.SetInt("StorymodeBookmark", 9);
				PlayerPrefs.Save();
				Application.LoadLevel("LSLoadingscreen");
			}
		}
	}
}
