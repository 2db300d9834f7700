/*
 * Shows, in story mode only, how many points are left to WinScore, and hides itself while the game
 * is paused.
 */
using UnityEngine;

public class MG1StoryScore : MonoBehaviour {
    public GameObject score;
    public float WinScore;
    private int storymodeInt;


    // Use this for initialization
    void Start () {

        storymodeInt = PlayerPrefs.GetInt("Storymode");
        if (storymodeInt == 0)
        {
            // A stored "Storymode" of 0, which is also what GetInt returns for a missing key,
            // removes this object at start.
            Destroy(gameObject);
        }

    }
	
	// Update is called once per frame
	void Update () {

        this.gameObject.renderer.enabled = !(GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused);
        // The difference is scaled by 100 to match the displayed score: WinScore 50 and score
        // 12.345 give (int)3765.5, which is 3765 to win.
        this.gameObject.GetComponent<TextMesh>().text = ((int)((WinScore - score.GetComponent<MG1GameScore>().score) * 100)) + " to win!";

	}
}
