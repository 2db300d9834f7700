using UnityEngine;

public class MG3JumpForce : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Acceleration mode ignores mass. It is applied once, on creation.
		rigidbody.AddForce(Vector3.up * 2050, ForceMode.Acceleration);
		audio.PlayOneShot(GameObject.FindGameObjectWithTag("Soundblock").GetComponent<MG3SoundBoard>().piranha);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
