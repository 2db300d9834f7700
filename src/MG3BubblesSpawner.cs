using UnityEngine;

/// <summary>
/// One-shot spawner: it spawns its object once, then destroys itself.
/// </summary>
public class MG3BubblesSpawner : MonoBehaviour {
	public GameObject spawnObject;
	public float spawnDelayMin;
	public float spawnDelayMax;
	private float counter;
	
	//some pause thing
	private bool gamePaused;
	
	//use this when needed to store an instantiation
	private Object pointer;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		gamePaused = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused;
		
		if (!gamePaused)
		{
			// Counter only grows while unpaused.
			counter += Time.deltaTime;
		
			// The limit is redrawn every frame, so the spawn time is not one fixed random draw.
			if(counter > Random.Range(spawnDelayMin,spawnDelayMax)){
			
				Instantiate(spawnObject,this.transform.position,spawnObject.transform.rotation);
				
				Destroy(gameObject);
			}
		}	
	}
	
	void OnTriggerEnter(Collider other){
		// Bandaid fix for bubbles issue
		if(other.name.StartsWith("LandBlock"))
		{
			Destroy(gameObject);
		}
	}
}
