/*
 * At intervals tied to the SpawnObjects delay, moves the bird spawner to one of three fixed
 * heights while keeping its x and z.
 */
using UnityEngine;

public class SinMovement : MonoBehaviour {

	public GameObject birdSpawner;
	int i;
	int counter;
	Vector3 tempV3;
	// Use this for initialization
	void Start () {
		counter = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Fires every half delay of level time, so with delay 4 it fires after 0, 2, 4 and 6
		// seconds. A random value from 0 to 99 picks the low height 30% of the time, the middle
		// 40% and the top 30%.
		if (Time.timeSinceLevelLoad > (gameObject.GetComponent<SpawnObjects>().delay * counter/2))
		{
			i = Random.Range(0,100);
			counter++;
			if(i < 30)
			{
				tempV3.x = birdSpawner.transform.position.x;
				tempV3.y = -0.1039099f;
				tempV3.z = birdSpawner.transform.position.z;
				birdSpawner.transform.position = tempV3;
			}
			else if(i < 70)
			{
				tempV3.x = birdSpawner.transform.position.x;
				tempV3.y = 1.331291f;
				tempV3.z = birdSpawner.transform.position.z;
				birdSpawner.transform.position = tempV3;
			}
			else
			{
				tempV3.x = birdSpawner.transform.position.x;
				tempV3.y = 3f;
				tempV3.z = birdSpawner.transform.position.z;
				birdSpawner.transform.position = tempV3;
			
			}
		}
	}
}
