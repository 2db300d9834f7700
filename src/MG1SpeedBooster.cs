using UnityEngine;

public class MG1SpeedBooster : MonoBehaviour {
    public float speedBoost;
    private Vector3 NewPosition;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // 1 / (1 / deltaTime) is deltaTime, so speedBoost is in units per second along x.
        NewPosition.Set(transform.position.x + (speedBoost*(1 / (1 / Time.deltaTime))), transform.position.y, transform.position.z);
        transform.position = NewPosition;
	}
}
