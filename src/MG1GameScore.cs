/*
 * Scores Jungle Run. While the CodeBlock object's PauseGame is not paused, it adds frame time to
 * the seconds played, shows seconds plus bonus times a hundred in the TextMesh and raises the
 * MG1Highscore pref. In story mode, a score above 50 sends the game back to the story.
 */
using UnityEngine;

public class MG1GameScore : MonoBehaviour
{
    public float score;
    public float bonusPoints;

    bool gamePaused;
    private float timePlayed;
    private int storymodeInt;

    // Use this for initialization
    void Start()
    {
        storymodeInt = PlayerPrefs.GetInt("Storymode");
    }

    // Update is called once per frame
    void Update()
    {
        gamePaused = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused;

        if (!gamePaused)
        {
            timePlayed += Time.deltaTime;
            score = timePlayed + bonusPoints;
            // A score of 12.345 shows as 1234.
            GetComponent<TextMesh>().text = ((int)(score * 100)) + "";

            if (score > PlayerPrefs.GetFloat("MG1Highscore"))
            {
                PlayerPrefs.SetFloat("MG1Highscore", score);
            }

            //Win condition
            if (score > 50 && storymodeInt == 1)
            {
                Win();
            }
        }
    }

    void Win()
    {
        // The loading screen reads LevelToLoad and opens storymode, with bookmark 3 saved first.
        PlayerPrefs.SetString("LevelToLoad", "storymode");
        PlayerPrefs.SetInt("StorymodeBookmark", 3);
        PlayerPrefs.Save();
        Application.LoadLevel("LSLoadingscreen");
    }
}
