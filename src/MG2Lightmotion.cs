using UnityEngine;

public class MG2Lightmotion : MonoBehaviour {
    public float speed;
    private Vector3 tempV3;

	// Use this for initialization
	void Start () {
        tempV3.x = transform.position.x;
        tempV3.y = transform.position.y;
        tempV3.z = transform.position.z;
	}
	
	// Update is called once per frame
	void Update () {
        // Only z moves, swinging between -6.6 and -5.4. x and y stay at their starting values.
        tempV3.z = -6 + Mathf.Sin(Time.timeSinceLevelLoad * speed) * .6f;
        transform.position = tempV3;
        
	}
}
