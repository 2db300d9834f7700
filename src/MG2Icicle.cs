using UnityEngine;

public class MG2Icicle : MonoBehaviour {
    public float lifespan;
    float startTime;

	// Use this for initialization
	void Start () {
        startTime = Time.timeSinceLevelLoad;
	}
	
	// Update is called once per frame
	void Update () {
        // After lifespan seconds gravity turns on and the icicle falls. This needs a Rigidbody on
        // the same object.
        if (Time.timeSinceLevelLoad > startTime + lifespan)
        {
            rigidbody.useGravity = true;
        } 
	}
}
