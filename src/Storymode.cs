/*
 * Each story page reads touches on its Forward, Backward and LoadLevel objects. It replaces itself
 * with the neighbouring page prefab or loads its level through LSLoadingscreen.
 */
using UnityEngine;

public class Storymode : MonoBehaviour {
	
	public int pageNumber;
	public GameObject[] page;
	public string levelName;
	private GameObject temp;
	private float startTime;
	private int bookmarked;
	
	void Start()
	{
		startTime = Time.timeSinceLevelLoad;
	
	}
	void Update () {
		// Touches are ignored for 0.5 s after Start, so a touch still held from the previous page
		// does not flip this one too.
		if(Time.timeSinceLevelLoad > startTime + 0.5f)
		{
			Ray ray;
			RaycastHit hit;
			foreach(Touch touch in Input.touches)
			{
				ray = Camera.main.ScreenPointToRay(touch.position);
				if(Physics.Raycast(ray, out hit))
				{
					if(hit.transform.name == "Forward")
					{
						// Forward needs pageNumber+1 below page.Length and Backward needs
						// pageNumber above 0.
						Instantiate(page[pageNumber + 1]);
						Destroy(gameObject);
					}
					else if(hit.transform.name == "Backward")
					{
						Instantiate(page[pageNumber - 1]);
						Destroy(gameObject);
					}
					else if(hit.transform.name == "LoadLevel")
					{
						PlayerPrefs.SetString("LevelToLoad", levelName);
						PlayerPrefs.Save();
						Application.LoadLevel("LSLoadingscreen");

					}
				}
			}
		}
	}
	/// <summary>
	/// Replaces whichever object is tagged Page with entry i of that object's page array;
	/// StorymodeBookmark calls this to jump to a saved page.
	/// </summary>
	public void loadPage(int i)
	{
		temp = GameObject.FindGameObjectWithTag("Page");
		Instantiate(temp.GetComponent<Storymode>().page[i]);
		Destroy(temp);
	}

}
