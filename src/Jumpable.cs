using UnityEngine;

public class Jumpable : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		// hardcoded for one character
		if(other.name == "Character")
		{
			// Entering this trigger makes the character grounded again. It matches the exact name
			// Character only.
			other.gameObject.GetComponent<MoveCharacter>().jumpAble = true;
		}
		
	}
}
