using UnityEngine;

public class MoveCharacter : MonoBehaviour {
	//distance the character moves
	public int speed;
	//move variable to multiply speed variable
	public float moveVariable;
	//time reference variable
	private float rate;
	//flag for jumping
	public bool jumpAble;
	//jump height variable
	public float jumpHeight;
	//time variable for jumping	
	private float jumpBuffer;
	
	//pause variable
	private bool gamePaused;
	
	//movement variable
	private Vector3 currentPosition;
	//variable for ducking
	public float colliderSize;
	public float colliderZPosition;
	
	//temp variable for transform
	private Vector3 tempV3;
	//default collidersize storage variable
	private Vector3 defaultColliderSize;
	//default collider position storage variable
	private Vector3 defaultColliderPos;
	
	//variables for input from mobile
	private float deltaX;
	private float deltaY;
	
	private float xBuffer;
	private float yBuffer;
	
	//left,right variable holds true if the player is moving
	//0 is no horizontal movement
	//2 is right
	//1 is left
	public int leftRightCenter;
	
	//can adjust to affect horizontal movement over time
	public float jumpFactor = 1.3f;
	
	// used to hold what buttons are true for mobile input
	//0 = Down
	//1 = Left
	//2 = Right
	//3 = Jump
	public bool[] isPressed = new bool[4];
	
	
	// Use this for initialization
	void Start(){
		// jumpAble doubles as the grounded flag. Jumpable sets it again on landing.
		jumpAble = true;
		
		defaultColliderPos = gameObject.GetComponent<BoxCollider>().center;
		
		defaultColliderSize = gameObject.GetComponent<BoxCollider>().size;
	}
	
	// Update is called once per frame
	void Update () {
		
		gamePaused = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused;
		
		if(!gamePaused)
		{
			// Input runs first so a jump this frame sets jumpAble false before the grounded reset
			// below. In the other order the jump direction would be cleared at once.
			MobileInput();
		
			if(jumpAble){
				// On the ground, air drift and its factor are reset. In the air, the direction
				// chosen at takeoff keeps moving the character every frame.
				leftRightCenter = 0;
				jumpFactor = 1f;
			}
		
			if(leftRightCenter == 1){
				MoveCharacterLeft();
			}else if(leftRightCenter == 2){
				MoveCharacterRight();
			}
	   	}
	}
	
	
	//input used for computer playback
	void KeyboardInput()
	{
		isPressed[0] = Input.GetKey (KeyCode.DownArrow);
		isPressed[1] = Input.GetKey (KeyCode.LeftArrow);
		isPressed[2] = Input.GetKey (KeyCode.RightArrow);
		isPressed[3] = Input.GetKey (KeyCode.UpArrow);
		
		
		// Duck beats jump, and ducking blocks sideways moves. Left and right together cancel.
		if (isPressed[0])
		{
			Duck();
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 4;
			gameObject.GetComponent<AnimationSprites>().numberOfFrames = 1;
		}
		else if (isPressed[3] && jumpAble)
		{	
			jumpFactor = 1;
			Jump();
		}
		if (isPressed[1] && !isPressed[2] && !isPressed[0] && jumpAble)
		{
			
			MoveCharacterLeft();
			gameObject.GetComponent<AnimationSprites>().numberOfFrames = 12;	
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 1;
		}
		if (isPressed[2] && !isPressed[1] && !isPressed[0] && jumpAble)
		{
			MoveCharacterRight();
			gameObject.GetComponent<AnimationSprites>().numberOfFrames = 12;
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 2;
		}
		
	}
	
	void Reset(){
		isPressed[0] = false;
		isPressed[1] = false;
		isPressed[2] = false;
		isPressed[3] = false;
	}
	
	//input used for mobile playback
	void MobileInput()
	{
		// Buttons and collider are rebuilt every frame, so ducking lasts only while held.
		Reset();
		gameObject.GetComponent<BoxCollider>().size = defaultColliderSize;
		gameObject.GetComponent<BoxCollider>().center = defaultColliderPos;
		
		if(Input.touchCount == 0 && jumpAble){
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 0;
			gameObject.GetComponent<AnimationSprites>().numberOfFrames = 1;
		}
				
		Ray ray;
		RaycastHit hit;
		//loops though all the touch inputs
		foreach(Touch touch in Input.touches)
		{
			//creates a ray from the camera on the iputs position
			//uses the ray to hit boxes with trigger scripts
			//the boxes then make a call to change the movement of the character
			ray = Camera.main.ScreenPointToRay(touch.position);
			if(Physics.Raycast (ray, out hit)){
				if(hit.transform.name == "MoveDown")
				{
					isPressed[0] = true;	
				}
				if(hit.transform.name == "MoveLeft")
				{
					isPressed[1] = true;	
				}
				if(hit.transform.name == "MoveRight")
				{
					isPressed[2] = true;	
				}
				// Jump only on the touch's first frame, so holding MoveUp does not repeat it.
				if(hit.transform.name == "MoveUp" && touch.phase == TouchPhase.Began)
				{
					isPressed[3] = true;	
				}
			}
			
		}
		if (isPressed[0])
		{
			Duck();
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 4;
			gameObject.GetComponent<AnimationSprites>().numberOfFrames = 1;
		}
		else if (isPressed[3] && jumpAble)
		{
			Jump();
			// Frame counts: 1 standing or ducking, 2 jumping, 12 running.
			gameObject.GetComponent<AnimationSprites>().numberOfFrames = 2;
		}
		// Ground moves happen here. In the air, Update moves the character using leftRightCenter,
		// so there is no double step.
		if (isPressed[1] && !isPressed[2] && !isPressed[0] && jumpAble)
		{
			MoveCharacterLeft();
			gameObject.GetComponent<AnimationSprites>().numberOfFrames = 12;	
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 1;
		}
		if (isPressed[2] && !isPressed[1] && !isPressed[0] && jumpAble)
		{
			MoveCharacterRight();
			gameObject.GetComponent<AnimationSprites>().numberOfFrames = 12;
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 2;
		}
	}
	
	void MoveCharacterLeft()
	{	
		
		// Equals Time.deltaTime. With speed 5, moveVariable 2, jumpFactor 1 and 0.02 s, the step
		// is 0.2 units.
		rate = 1f/(1f/Time.deltaTime);
		
		
		tempV3.x = transform.position.x - (speed*rate*moveVariable*jumpFactor);
		tempV3.y = transform.position.y;
		tempV3.z = transform.position.z;
		
		transform.position = tempV3;
	}
	
	
	void MoveCharacterRight()
	{
		rate = 1f/(1f/Time.deltaTime);
		
		tempV3.x = transform.position.x + (speed*rate*moveVariable*jumpFactor);
		tempV3.y = transform.position.y;
		tempV3.z = transform.position.z;
		transform.position = tempV3;
	}
	
	void Jump()
	{
		
		// Player jump. It is stronger than the 1050 bird bounce below.
		rigidbody.AddForce(Vector3.up * 1750, ForceMode.Acceleration);
		jumpAble = false;
		
		// Held left or right at takeoff sets the air drift. Without either, the previous drift
		// value is left as is.
		if(isPressed[1]){
			leftRightCenter = 1;
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 3;
		}else if(isPressed[2]){
			leftRightCenter = 2;
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 5;
		}else{
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 3; //Jump Forward
		}
		
	}
	// added an overload to Jump so we have two options:
	// one is by itself which is the jump logic above using the input from player
	// this overloaded version is with a direction going to use this to jump with input from the bird
	public void Jump(int direction)
	{
		// Bounce from a bird. Direction 1 is left, 2 is right, anything else goes straight and
		// clears drift.
		rigidbody.AddForce(Vector3.up * 1050, ForceMode.Acceleration);
		jumpAble = false;

		if(direction == 1){
			leftRightCenter = 1;
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 3; //Jump Left
		}else if(direction == 2){
			leftRightCenter = 2;
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 5; // Jump Right
		}else{
			gameObject.GetComponent<StateAnimationChangers>().stateIndexValue = 3;// Jump Forward
			leftRightCenter = 0;
		}
		
	}
	
	//make small collider
	void Duck()
	{
		// Keeps the default x and y and replaces only the z size and centre. MobileInput restores
		// both defaults each frame.
		tempV3.x = defaultColliderSize.x;
		tempV3.y = defaultColliderSize.y;
		tempV3.z = colliderSize;		
		gameObject.GetComponent<BoxCollider>().size = tempV3;
		
		//change position to center around the bottom of main sprite
		tempV3.x = defaultColliderPos.x;
		tempV3.y = defaultColliderPos.y;
		tempV3.z = colliderZPosition;
		gameObject.GetComponent<BoxCollider>().center = tempV3;
	}
}
