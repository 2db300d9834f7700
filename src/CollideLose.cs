/*
 * Handles the touch-driven pause, replay and exit buttons of a minigame, and what happens when the
 * character touches this object. Pausing and losing both work through the gamePaused flag on the
 * PauseGame component of the "CodeBlock"-tagged object, which other scripts read every frame.
 * Buttons are created with Instantiate, so their colliders are matched by the "(Clone)" names
 * Unity gives copies. A losing touch pauses the game, hides the score, records the high score and
 * spawns the lose screen and its buttons.
 */
using UnityEngine;

public class CollideLose : MonoBehaviour {
	public GameObject loseScreen;
	
	public GameObject pauseScreen;
	public GameObject exitButton;
	public GameObject replayButton;
	public GameObject bigReplayButton;
	public GameObject unPauseButton;
	public GameObject continueButton;
	public GameObject loseScore;
	public GameObject highScore;
	
	private float oldScore;
	private float newScore;
	
	private Ray ray;
	private RaycastHit hit;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	void Update ()
	{
		//mobile button press
		if(Input.touchCount > 0){
			foreach(Touch touch in Input.touches){
				ray = Camera.main.ScreenPointToRay (touch.position);
				if(Physics.Raycast(ray, out hit)){
					if(hit.collider.name == "ExitButton(Clone)"){
						// The scene to load is saved in PlayerPrefs before the loading screen
						// scene opens, so that scene can read it.
						PlayerPrefs.SetString("LevelToLoad","rootViewController");
						PlayerPrefs.Save();
						Application.LoadLevel("LSLoadingscreen");
					}else if(hit.collider.name == "BigReplayButton(Clone)"){
						Application.LoadLevel("IslandHop");
					}else if(hit.collider.name == "PauseButton" && !GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused){
						GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused = true;
						Instantiate(pauseScreen);
						Instantiate(exitButton);
						Instantiate(unPauseButton);
						Instantiate(replayButton);
						GameObject.FindGameObjectWithTag("Score").GetComponent<MeshRenderer>().enabled = false;
					}else if(hit.collider.name == "UnpauseButton(Clone)"){
						foreach(GameObject obj in GameObject.FindGameObjectsWithTag("Buttons")){
							DestroyObject(obj);
						}
						GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused = false;
						GameObject.FindGameObjectWithTag("Score").GetComponent<MeshRenderer>().enabled = true;
					}else if(hit.collider.name == "SmallReplay(Clone)"){
						Application.LoadLevel("IslandHop");
					}else if(hit.transform.name == "MG3Instructions" && touch.phase == TouchPhase.Ended){
						DestroyObject(hit.transform.gameObject);
						GameObject.FindGameObjectWithTag("Score").GetComponent<MeshRenderer>().enabled = true;
						GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused = false;
					}
				}
			}
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.name == "Character")
		{
			Vector3 characterPosition = other.transform.position;
			
			// A bird counts as stomped only when the character is above it and falling. Any other
			// touch, including one from the side, falls through to the losing code below.
			if(characterPosition.y > transform.position.y ){
				if (other.rigidbody.velocity.y < 0 && gameObject.tag == "Birds")
				{
					other.rigidbody.velocity = Vector3.zero;
					other.rigidbody.angularVelocity = Vector3.zero;
					// The bounce keeps the held direction, with left taking priority over right.
					// This bird's points are then added to the bonus.
					if(other.GetComponent<MoveCharacter>().isPressed[1]){
						other.GetComponent<MoveCharacter>().Jump(1);
					}else if(other.GetComponent<MoveCharacter>().isPressed[2]){
						other.GetComponent<MoveCharacter>().Jump(2);
					}else{
						other.GetComponent<MoveCharacter>().Jump(0);
					}
				
				
					GameObject.FindGameObjectWithTag("Score").GetComponent<MG3GameScore>().bonusPoints += gameObject.GetComponent<Speed>().points;
					other.audio.PlayOneShot(GameObject.FindGameObjectWithTag("Soundblock").GetComponent<MG3SoundBoard>().bird);
					Destroy(gameObject);
					other.audio.PlayOneShot(GameObject.FindGameObjectWithTag("Soundblock").GetComponent<MG3SoundBoard>().bird);
					
					return;
				}
				
			}
			
			GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused = true;
			HighScore();
			GameObject.FindGameObjectWithTag("Score").GetComponent<MeshRenderer>().enabled = false;
			Instantiate(loseScreen);
			Instantiate(exitButton);
			Instantiate(bigReplayButton);
		}
		if(gameObject.tag == "Birds" && other.name == "Character"){
			other.audio.PlayOneShot(GameObject.FindGameObjectWithTag("Soundblock").GetComponent<MG3SoundBoard>().bird);
		}
	}
	
	/// <summary>
	/// Ranks the raw score (above 130 is S, above 80 is A, above 40 is B, otherwise C) but shows it
	/// multiplied by 100 and truncated, so 85.5 reads "Score: 8550 - Rank: A". The stored high
	/// score, 0 if none was saved, is replaced only when it is beaten.
	/// </summary>
	void HighScore(){
		newScore = GameObject.FindGameObjectWithTag("Score").GetComponent<MG3GameScore>().score;
		oldScore = PlayerPrefs.GetFloat("MG3Highscore");
		string rank;
		
		if(newScore > 130){
			rank = "S";
		}else if(newScore > 80){
			rank = "A";
		}else if(newScore > 40){
			rank = "B";
		}else {
			rank = "C";
		}
		
		loseScore.GetComponent<TextMesh>().text = "Score: " + (int)(newScore*100) + " - Rank: " + rank;
		Instantiate(loseScore);
		
		if(oldScore < newScore){
			PlayerPrefs.SetFloat("MG3Highscore",newScore);
			highScore.GetComponent<TextMesh>().text = "Highscore: " + (int)(newScore*100) + " *NEW*";
		}else{
			highScore.GetComponent<TextMesh>().text = "Highscore: " + (int)(oldScore*100) + string.Empty;
		}
		Instantiate(highScore);
	}
}
