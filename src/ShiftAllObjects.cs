/*
 * Each unpaused frame, moves every "Shiftables" and "Birds" tagged object along x at its own Speed
 * component value times a shared multiplier. When the scene starts it also sets world gravity to
 * -100 on y.
 */
using UnityEngine;

public class ShiftAllObjects : MonoBehaviour {
	public float speed;
	public float speedMultiplyer;
	public float incrementSpeedAmount;
	public int waveDuration;
	public int winTime;
	
	public float gapSize;
	public float LandSpeed;
	
	public float maxSpeed;
	
	float startTime;
	
	//pause variable
	private bool gamePaused;

	// Use this for initialization
	void Start () {
		startTime = Time.timeSinceLevelLoad;
		
		Physics.gravity = new Vector3(0,-100,0);
	}
	
	// Update is called once per frame
	void Update () {
		
		gamePaused = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused;
		if (!gamePaused)
		{		
			GameObject[] objList;
		
			objList = GameObject.FindGameObjectsWithTag("Shiftables");
			foreach(GameObject currentObj in objList){
				
				speed = currentObj.GetComponent<Speed>().speed;//added to allow diffefrent speed for logs and lilypads
				// 1f/(1f/Time.deltaTime) equals deltaTime, so the step is per second: speed 2 with
				// multiplier 1.5 moves 3 units a second. The speed field only holds each object's
				// value in turn.
				currentObj.transform.position = new Vector3(currentObj.transform.position.x + (speed * speedMultiplyer * (1f/(1f/Time.deltaTime))),
					currentObj.transform.position.y,
					currentObj.transform.position.z);
			}
			
			objList = GameObject.FindGameObjectsWithTag("Birds");
			foreach(GameObject currentObj in objList){
				
				speed = currentObj.GetComponent<Speed>().speed;
				currentObj.transform.position = new Vector3(currentObj.transform.position.x + (speed * speedMultiplyer * (1f/(1f/Time.deltaTime))),
					currentObj.transform.position.y,
					currentObj.transform.position.z);
			}
		}
	}
	
	void IncrementDifficulty(){
		// The new spawn delay uses the multiplier from before this wave's increase. gapSize 10,
		// LandSpeed 5 and multiplier 1 give 2 seconds, even if the multiplier then rises to 1.2.
		float newSpawnDelay = gapSize / (LandSpeed * speedMultiplyer);
			
		if(Time.timeSinceLevelLoad > startTime + waveDuration)
		{
			startTime = Time.timeSinceLevelLoad;
			speedMultiplyer += incrementSpeedAmount;
			GameObject.FindGameObjectWithTag("LowSpawn").GetComponent<SpawnObjects>().delay = newSpawnDelay;
		}
	}
}
