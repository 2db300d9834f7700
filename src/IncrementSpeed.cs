using UnityEngine;

public class IncrementSpeed : MonoBehaviour {
	//number of points before ticking up the speed
	public float scoreIntervals;
	//amount of speed to decrement on each tick
	public float delayReductionAmount;
	public float minimumDelay;
	
	public GameObject score;
	float oldScore;
	float currentScore;
	
	// Use this for initialization
	void Start () 
	{
		oldScore = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		currentScore = score.GetComponent<MG3GameScore>().score;
		
		// Strict test, and oldScore jumps to the current score rather than the threshold. With
		// interval 10, a tick at 10.4 makes the next one wait for more than 20.4.
		if(currentScore > oldScore + scoreIntervals)
		{
			oldScore = currentScore;
			
			gameObject.GetComponent<SpawnObjects>().delay -= delayReductionAmount;
			
			if(gameObject.GetComponent<SpawnObjects>().delay < minimumDelay)
			{
				gameObject.GetComponent<SpawnObjects>().delay = minimumDelay;
			}
			
			// Lets one more obstacle type in per tick until the whole array is in range.
			if(gameObject.GetComponent<SpawnObjects>().ObstaclesRange != gameObject.GetComponent<SpawnObjects>().obstacles.Length)
			{
				gameObject.GetComponent<SpawnObjects>().ObstaclesRange++;
			}
			
		}
		
		
		
	}
}
