/*
 * In story mode, when the saved "Storymode" value is nonzero, shows how many displayed points
 * remain before WinScore is reached. It hides while the MG2 character's pause flag is set and
 * otherwise removes itself at start.
 */
using UnityEngine;

public class MG2StoryScore : MonoBehaviour {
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
		renderer.enabled = !GameObject.Find("MG2Character").GetComponent<MG2PauseGame>().pauseGame;
		gameObject.GetComponent<TextMesh>().text = ((int)((WinScore - score.GetComponent<MG2GameScore>().score) * 100)).ToString() + " to win!";
	}
}
