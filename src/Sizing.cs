using UnityEngine;

/// <summary>
/// Holds originalScale as inspector data. This class itself never reads or changes it.
/// </summary>
public class Sizing : MonoBehaviour {
    public Vector3 originalScale;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
