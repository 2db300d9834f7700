/*
 * While the CodeBlock object's PauseGame is not paused, moves every Obstacle-tagged object along
 * local x by obstacleSpeed per second. The objects are looked up afresh each frame, so new copies
 * move too.
 */
using UnityEngine;

public class MG1MoveObstacles : MonoBehaviour {
    public float obstacleSpeed;
    private bool gamePaused;
    private Vector3 tempVector;

	// Update is called once per frame
	void Update () {
        gamePaused = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused;
        if (!gamePaused)
        {
            foreach (GameObject obstacle in GameObject.FindGameObjectsWithTag("Obstacle"))
            {
                tempVector = obstacle.transform.localPosition;
                tempVector.x += obstacleSpeed * Time.deltaTime;
                obstacle.transform.localPosition = tempVector;
            }
        }
	}
}
