using UnityEngine;

public class MG3Pirahna : MonoBehaviour {
	
	//timer variables
	private float buffer;
	public float spawnDelay;
	
	//which object to spawn
	public GameObject currentObject;
	
	//random generator
	private float random;
	
	//game paused variable
	private bool gamePaused;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		gamePaused = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused;
		
		if (!gamePaused)
		{
		
			buffer += Time.deltaTime;
		
			if(buffer > spawnDelay){
			
				// Subtracting keeps the overshoot, so the average rate stays one roll per
				// spawnDelay.
				buffer -= spawnDelay;
			
				// Range(0,100) gives 0 to 99. Values 66 to 99 pass, about a 34% chance per roll.
				if(Random.Range(0,100) > 65)
				{
			
					Instantiate(currentObject, this.transform.position, currentObject.transform.rotation);
				}
			}
		}
	}
}
