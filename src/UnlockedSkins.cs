using UnityEngine;

public class UnlockedSkins : MonoBehaviour {

	public string PlayerPrefsString;
	public float scoreRequired;
	public GameObject skin;

	private float currentScore;

	// Use this for initialization
	void Start () {
		// Reaching the threshold enables the skin's collider so it can be picked, then removes
		// this object.
		currentScore = PlayerPrefs.GetFloat(PlayerPrefsString);
		if(currentScore >= scoreRequired)
		{
			skin.GetComponent<MeshCollider>().enabled = true;
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
