/*
 * Runs when a lose screen is created. It reads the final score and melon count, fills in the
 * score, bonus, total, rank and high-score texts, saves a new high score, and hides every display
 * tagged "Score".
 */
using UnityEngine;

public class MG2LoseEvents : MonoBehaviour {
    float score;
    float bonus;
    float oldscore;
    /// <summary>
    /// Each melon is worth 2.5 score units, and displayed figures are these units times 100.
    /// </summary>
    float watermelonPoints = 2.5f;

	// Use this for initialization
	void Start()
	{
	    score = GameObject.Find("MG2Score").GetComponent<MG2GameScore>().score;
	    bonus = GameObject.Find("MG2Bonus").GetComponent<MG2WatermelonLogo>().count;

        // The results are written only when exactly one object is tagged "LoseScreen".
        if (GameObject.FindGameObjectsWithTag("LoseScreen").Length == 1)
        {
            HighScore();
        }

        foreach (GameObject s in GameObject.FindGameObjectsWithTag("Score"))
        {
            s.GetComponent<MeshRenderer>().enabled = false;
        }
	}

	// Update is called once per frame
	void Update() {
    }

    void HighScore()
    {
        oldscore = PlayerPrefs.GetFloat("MG2Highscore");

        GameObject.Find("MG2LoseScoreText").GetComponent<TextMesh>().text = "Score: " + (int)(score * 100);
        GameObject.Find("MG2LoseBonusText").GetComponent<TextMesh>().text = "Bonus: " + (int)(bonus * watermelonPoints * 100) + " - Melons x " + bonus;

        //Shows Rank | not important but nice to have
        string showRank;
        // The total is melons times 2.5 plus score. For example, score 40 with 6 melons gives 55,
        // which is rank B, shown as Total 5500.
        if (bonus * watermelonPoints + score > 150) { showRank = "S"; }
        else if (bonus * watermelonPoints + score > 90) { showRank = "A"; }
        else if (bonus * watermelonPoints + score > 50) { showRank = "B"; }
        else { showRank = "C"; }
        GameObject.Find("MG2LoseTotalText").GetComponent<TextMesh>().text = "Total: " + (int)(bonus * watermelonPoints * 100 + score * 100) + " - Rank - " + showRank;

        // Strict comparison, so a tie is not marked new. GetFloat returns 0 for a missing key, so
        // the first positive total becomes the high score.
        if (oldscore < (bonus * watermelonPoints + score))
        {
            PlayerPrefs.SetFloat("MG2Highscore", (bonus * watermelonPoints + score));
            GameObject.Find("MG2LoseHighscoresText").GetComponent<TextMesh>().text = "Highscore: " + (int)(bonus * watermelonPoints * 100 + score * 100) + " *NEW*";
        }
        else
        {
            GameObject.Find("MG2LoseHighscoresText").GetComponent<TextMesh>().text = "Highscore: " + (int)(oldscore * 100);
        }
    }
}
