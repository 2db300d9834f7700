using UnityEngine;

public class DestroyObstacles : MonoBehaviour {
		
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Destroys whatever enters this trigger, with no name or tag check.
		Destroy (other.gameObject);	
	}
}
