/*
 * Builds a time-based score while unpaused and shows it times 100. Each time the score passes the
 * next interval threshold, every ghost gets faster, and the third threshold also spawns a ghost.
 * In story mode, passing 50 wins the level.
 */
using UnityEngine;

public class MG2GameScore : MonoBehaviour
{
    public float score;
    public GameObject ghost;

    bool gamePaused;
    public float interval;
    private int count;
    private int storymodeInt;

    // Use this for initialization
    void Start()
    {
        storymodeInt = PlayerPrefs.GetInt("Storymode");
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        gamePaused = GameObject.Find("MG2Character").GetComponent<MG2PauseGame>().pauseGame;

        if (!gamePaused)
        {
            score += Time.deltaTime;
            GetComponent<TextMesh>().text = ((int)(score * 100)) + "";

            // count*interval is the next threshold. With interval 10, count becomes 1 on the first
            // frame (score over 0), 2 past 10 and 3 past 20, so the ghost appears once the score
            // passes 20.
            if (score > count * interval)
            {
                count++;

                //3rd time
                if (count == 3)
                {
                    Instantiate(ghost);
                }

                //Increases speed of ghosts every time it spawns more
                foreach (GameObject G in GameObject.FindGameObjectsWithTag("Ghost"))
                {
                    // Every object tagged "Ghost" gains 0.75 speed at each threshold, including
                    // the first one at the start.
                    G.GetComponent<MG2Ghost>().speed += .75f;
                }
            }

            //Win condition
            if (score > 50 && storymodeInt == 1)
            {
                // The win check only applies when the stored "Storymode" is 1.
                Win();
            }
        }
    }

    void Win()
    {
        // Records story progress as 6 and routes the loading screen back to story mode.
        PlayerPrefs.SetString("LevelToLoad", "storymode");
        PlayerPrefs.SetInt("StorymodeBookmark", 6);
        PlayerPrefs.Save();
        Application.LoadLevel("LSLoadingscreen");
    }
}
