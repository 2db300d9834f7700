/*
 * Each frame, every touch is raycast and the hit object's name picks the menu action. An action
 * may show a pressed look by shifting the texture offset, or it may instantiate and animate a
 * submenu prefab. Other actions write PlayerPrefs keys and load the LSLoadingscreen scene. The
 * subMenuOpen flag is shared by all branches except Credits. Play, Highscores, Story and Skins
 * respond only while it is false. The back and minigame buttons respond only while it is true. So
 * only one submenu is opened from the main buttons at a time.
 */
using UnityEngine;

public class MainMenuControls : MonoBehaviour {
	
	public GameObject minigames;
	public GameObject highscores;
	public GameObject skins;
	public GameObject credits;

	private GameObject minigamesHandle;
	private GameObject skinsHandle;
	private GameObject highscoresHandle;
	/// <summary>
	/// Set true when a submenu prefab is instantiated and false when its back button is touched; it
	/// is the only guard against spawning a second submenu copy.
	/// </summary>
	private bool subMenuOpen;
	
	private float timers;
	// Use this for initialization
	void Start () 
	{	
		subMenuOpen = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		Ray ray;
		RaycastHit hit;
		foreach(Touch touch in Input.touches)
		{
			ray = Camera.main.ScreenPointToRay(touch.position);
			if(Physics.Raycast(ray, out hit))
			{
			//Play
				if(hit.transform.name == "PlayButton" && subMenuOpen == false)
				{

					// An x offset of .5 shows the right half of the button texture as its pressed
					// state; the offset returns to 0 when the touch ends on the button.
					hit.transform.renderer.material.SetTextureOffset("_MainTex", new Vector2(.5f,0));

	                if (touch.phase==TouchPhase.Ended)
	                {
						minigamesHandle = (GameObject)Instantiate(minigames);
						minigamesHandle.animation.Play("minigames");

						// Play stores Storymode as 0 while the Story button stores it as 1, so the
						// key tells later scenes which path started them.
						PlayerPrefs.SetInt("Storymode", 0);
						subMenuOpen = true;
						hit.transform.renderer.material.SetTextureOffset("_MainTex", new Vector2(0,0));
	                }

				}
			//Highscore
				if(hit.transform.name == "HighscoresButton" && subMenuOpen == false)
				{

					hit.transform.renderer.material.SetTextureOffset("_MainTex", new Vector2(.5f,0));

	                if (touch.phase==TouchPhase.Ended)
	                {

						highscoresHandle = (GameObject)Instantiate(highscores);
						highscoresHandle.animation.Play("minigames");
						subMenuOpen = true;
						hit.transform.renderer.material.SetTextureOffset("_MainTex", new Vector2(0,0));
	                }

				}
			//Credits
				if(hit.transform.name == "Credits(Clone)" && touch.phase==TouchPhase.Began)
                {
					// Instantiated prefabs get the "(Clone)" suffix, so this matches the spawned
					// credits object; touching it on Began removes it.
					Destroy(hit.transform.gameObject);

                }
				// Credits ignore subMenuOpen, so they can be opened over an open submenu.
				if(hit.transform.name == "CreditsButton" && touch.phase==TouchPhase.Began)
                {
					Instantiate(credits);

                }

			//Story
				if(hit.transform.name == "StoryButton" && subMenuOpen == false)
				{

					hit.transform.renderer.material.SetTextureOffset("_MainTex", new Vector2(.5f,0));


					// The scene load runs on any touch phase, not only on Ended. StorymodeBookmark
					// 0 makes StorymodeBookmark load page 0 of the story. All keys are saved
					// before the scene switch.
					PlayerPrefs.SetString("LevelToLoad", "storymode");
					PlayerPrefs.SetInt("Storymode", 1);
					PlayerPrefs.SetInt("StorymodeBookmark", 0);
					PlayerPrefs.Save();
					Application.LoadLevel("LSLoadingscreen");
	                if (touch.phase==TouchPhase.Ended)
	                {
						hit.transform.renderer.material.SetTextureOffset("_MainTex", new Vector2(0,0));
	                }
				}
			//Skins
			if(hit.transform.name == "SkinsButton" && subMenuOpen == false)
			{

				hit.transform.renderer.material.SetTextureOffset("_MainTex", new Vector2(.5f,0));

                if (touch.phase==TouchPhase.Ended)
                {

					skinsHandle = (GameObject)Instantiate(skins);
					skinsHandle.animation.Play("skins");
					subMenuOpen = true;
					hit.transform.renderer.material.SetTextureOffset("_MainTex", new Vector2(0,0));
                }

			}

			//Back
				if(hit.transform.name == "MinigamesBackButton" && subMenuOpen == true)
				{
					// The closing animation starts first, and destruction is delayed 0.75 s so it
					// can play; this also runs on any touch phase.
					subMenuOpen = false;
					minigamesHandle.animation.Play("minigames2");
					Destroy(minigamesHandle, .75f);

				}
			//Jungle run
				if(hit.transform.name == "JungleRunButton" && subMenuOpen == true && touch.phase == TouchPhase.Ended)
				{
					// Each minigame button stores its scene name under LevelToLoad and switches to
					// the loading scene only when the touch ends.
					PlayerPrefs.SetString("LevelToLoad", "JungleRun");
					PlayerPrefs.Save();
					Application.LoadLevel("LSLoadingscreen");
				}
			//Cave Dodge
				if(hit.transform.name == "CaveDodgeButton" && subMenuOpen == true && touch.phase == TouchPhase.Ended)
				{
					PlayerPrefs.SetString("LevelToLoad", "cocoDodge");
					PlayerPrefs.Save();
					Application.LoadLevel("LSLoadingscreen");
				}
			//Island Hop
				if(hit.transform.name == "IslandHopButton" && subMenuOpen == true && touch.phase == TouchPhase.Ended)
				{
					PlayerPrefs.SetString("LevelToLoad", "IslandHop");
					PlayerPrefs.Save();
					Application.LoadLevel("LSLoadingscreen");
				}
			//Highscores Back Button
				if(hit.transform.name == "HighscoresBackButton" && subMenuOpen == true)
				{
					subMenuOpen = false;
					highscoresHandle.animation.Play("minigames2");
					Destroy(highscoresHandle, .75f);

				}
			//Skins Back Button
			if(hit.transform.name == "SkinsBackButton" && subMenuOpen == true)
			{
				subMenuOpen = false;
				skinsHandle.animation.Play("skins2");
				Destroy(skinsHandle, .75f);
				
			}



			}
		}

	}
	
}
