/*
 * Drops a random object from objects at a random x, at a fixed height and depth, after each random
 * wait, but only while the game is unpaused.
 */
using UnityEngine;

public class MG2Highspawner : MonoBehaviour
{
    public GameObject[] objects;
    public float delay;
    float oldTime;
    private Vector3 tempV3 = new Vector3();
    bool gamePaused;
    float randomValue;
    // Use this for initialization
    void Start()
    {
        oldTime = Time.timeSinceLevelLoad;
        tempV3.z = -3.44895f;
        tempV3.y = 3.691796f;
        // The first wait is between delay and delay+2 seconds. Later waits are set in spawnObject
        // and fall between 1 and delay.
        randomValue = UnityEngine.Random.Range(delay, delay + 2f);
    }

    // Update is called once per frame
    void Update()
    {
        gamePaused = GameObject.Find("MG2Character").GetComponent<MG2PauseGame>().pauseGame;

        // The timer is checked before the pause flag, and oldTime is not reset while paused, so
        // after a long pause a spawn happens on the first unpaused frame.
        if (Time.timeSinceLevelLoad > oldTime + randomValue)
        {
            if (!gamePaused)
            {
                oldTime = Time.timeSinceLevelLoad;
                spawnObject();
            }
        }
    }

    void spawnObject()
    {
        tempV3.x = UnityEngine.Random.Range(-3.5f, 3.5f);
        // Every spawned object takes the rotation of the first array entry.
        Instantiate(objects[UnityEngine.Random.Range(0, objects.Length)], tempV3, objects[0].transform.rotation);
        randomValue = UnityEngine.Random.Range(1f, delay);
    }
}
