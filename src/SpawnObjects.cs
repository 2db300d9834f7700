/*
 * While the PauseGame component on the CodeBlock-tagged object reports unpaused, a randomly chosen
 * obstacle prefab spawns at this object's position every delay seconds.
 */
using UnityEngine;

public class SpawnObjects : MonoBehaviour {
	
	public float delay;
	public GameObject[] obstacles;
	public int ObstaclesRange;
	private int obstacleIndex;



	private bool gamePaused;

	void Start () {
		// Starting at -delay makes the test below pass as soon as timeSinceLevelLoad exceeds 0, so
		// the first obstacle spawns at once.
		tempTime = 0-delay;
	}
	
	private float tempTime;


	void Update () {


		gamePaused = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused;

		if(gamePaused == false)
		{

			// ObstaclesRange 0 draws from all prefabs; otherwise only the first ObstaclesRange
			// entries, since the int upper bound is exclusive.
			if(ObstaclesRange == 0)
				obstacleIndex = Random.Range(0, obstacles.Length);

			else
				obstacleIndex = Random.Range(0, ObstaclesRange);


			if(delay == 0)
				delay = 0.5f;

			if(Time.timeSinceLevelLoad > tempTime + delay)
			{
				tempTime = Time.timeSinceLevelLoad;
				Instantiate(obstacles[obstacleIndex], transform.localPosition, obstacles[0].transform.rotation);
			}

		}

	}
}
