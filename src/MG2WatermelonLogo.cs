using UnityEngine;

public class MG2WatermelonLogo : MonoBehaviour {
	public int count;
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<TextMesh>().text = string.Empty + count;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Called once per melon caught. The text is rebuilt from count each time.
	/// </summary>
	public void increaseCount(){
		count ++;
		
		gameObject.GetComponent<TextMesh>().text = string.Empty + count;
	}
}
