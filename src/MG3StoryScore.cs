/*
 * In story mode, shows the points remaining to WinScore, multiplied by 100 and truncated, so
 * WinScore 50 and score 12.5 give "3750 to win!". It hides while the shared pause flag is set and
 * removes itself when "Storymode" is 0.
 */
using UnityEngine;



public class MG3StoryScore : MonoBehaviour {
	public GameObject score;
	public float WinScore;
	int storymodeInt;

	// Use this for initialization
	void Start () {
		storymodeInt = PlayerPrefs.GetInt("Storymode");
		if (storymodeInt == 0){
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		renderer.enabled = !GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused;
		gameObject.GetComponent<TextMesh>().text = ((int)((WinScore - score.GetComponent<MG3GameScore>().score) * 100)).ToString() + " to win!";
	}
}
