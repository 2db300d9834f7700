using UnityEngine;

public class StorymodeBookmark : MonoBehaviour {

	private int bookmarked;
	void Start () {
		bookmarked = PlayerPrefs.GetInt("StorymodeBookmark");
		// Opens the saved page. The menu's Story button resets it to 0.
		GameObject.FindGameObjectWithTag("Page").GetComponent<Storymode>().loadPage(bookmarked);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
