/*
 * Moves a ghost along x in the direction of leftRightCenter at speed, bobs it on a sine wave, and
 * turns it to face its direction. MG2Bounce flips the direction at walls, and MG2GameScore raises
 * the speed.
 */
using UnityEngine;

public class MG2Ghost : MonoBehaviour
{
    const float upper = 2f;
    const float lower = 0f;
    private Vector3 tempV3;
    private Vector3 tempV3rot;
    public int leftRightCenter;

    public float speed;
    bool gamePaused;
    float elapsedTime;

    // Use this for initialization
    void Start()
    {
        // z stays fixed and y is rewritten every frame, so only the starting x carries over from
        // the scene position.
        tempV3.z = -3.44895f;
        elapsedTime = 0f;
        tempV3.x = transform.position.x;

        tempV3rot.x = 90f;
        tempV3rot.y = -180f;
        tempV3rot.z = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        gamePaused = GameObject.Find("MG2Character").GetComponent<MG2PauseGame>().pauseGame;

        if (!gamePaused)
        {
            elapsedTime += Time.deltaTime;

            tempV3.x += leftRightCenter * speed * Time.deltaTime;
            // y swings between -0.25 and 1.75, and a higher speed also quickens the bob.
            tempV3.y = Mathf.Sin(elapsedTime * speed) + .75f;

            transform.position = tempV3;

            // Direction 1 faces 0 degrees, -1 faces -180 and 0 faces -90.
            tempV3rot.y = leftRightCenter * 90 + -90;
            transform.eulerAngles = tempV3rot;
        }

    }
}
