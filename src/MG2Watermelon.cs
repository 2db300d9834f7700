/*
 * A falling pickup. Touching the background turns on gravity with Z frozen, and touching the
 * character adds one to the MG2Bonus counter and destroys the pickup.
 */
using UnityEngine;

public class MG2Watermelon : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		
		if(other.transform.name == "MG2Background" ){
			gameObject.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ;
			gameObject.rigidbody.useGravity = true;
		}
		
		if(other.transform.name == "MG2Character" ){
			GameObject.Find("MG2Bonus").GetComponent<MG2WatermelonLogo>().increaseCount();
			Destroy(gameObject);
		}
	}
}
