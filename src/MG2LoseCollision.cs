/*
 * Shows the lose screen when the object named "MG2Character" enters this trigger, and pauses the
 * game.
 */
using UnityEngine;

public class MG2LoseCollision : MonoBehaviour {

    public GameObject loseScreen;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.name == "MG2Character")
        {
            // The pause flag is read from the character's parent. Checking it first means only the
            // first entry creates a lose screen, and setting it true stops further entries from
            // doing so.
            if (!other.transform.parent.GetComponent<MG2PauseGame>().pauseGame)
            {
                Instantiate(loseScreen);
                other.transform.parent.GetComponent<MG2PauseGame>().pauseGame = true;
            }
        }
    }
}
