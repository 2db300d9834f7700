/*
 * Controls the player character. Each frame it raycasts touches against on-screen buttons, sets
 * isPressed flags, and then jumps or runs, swapping the texture, the UnlockableAnimationSprites
 * frame count and the MG2StateAnimationChanger state index. A jump clears jumpable and stores a
 * drift direction in leftRightCenter, which moves the character every frame until something sets
 * jumpable again, as MG2Jumpable does on contact. Home, replay and instruction buttons work while
 * paused, but movement does not.
 */
using UnityEngine;

public class MG2MoveCharacter : MonoBehaviour
{
    
    public Texture StandTex;
    public Texture JumpTex;
    public Texture RunLeft;
    public Texture RunRight;
    public bool jumpable;
    public float speed;
    /// <summary>
    /// MoveLeft subtracts from x, so 1 moves toward -x.
    /// </summary>
    public int leftRightCenter; //Left is 1, Right is -1, Center is 0
    private float rate;
    private Vector3 tempV3;
    bool gamePaused;
    /// <summary>
    /// Index 1 is left, 2 is right and 3 is jump. Index 0 is cleared but not set here.
    /// </summary>
    public bool[] isPressed = new bool[4];

    // Use this for initialization
    void Start()
    {
        jumpable = true;
    }

    // Update is called once per frame
    void Update()
    {
        gamePaused = GameObject.Find("MG2Character").GetComponent<MG2PauseGame>().pauseGame;


        if (jumpable)
        {
            // On the ground the drift is cleared, so a drift only lasts through a jump.
            leftRightCenter = 0;
        }

        // Input runs before the drift move, so a jump made this frame, which sets leftRightCenter,
        // already drifts on this same frame.
        MobileInput();

        if (!gamePaused)
        {
            // For example, jumping while holding left sets 1, so MoveLeft runs every frame until
            // landing.
            if (leftRightCenter == 1)
            {      
                MoveLeft();
            } 
            else if (leftRightCenter == -1)
            {
                MoveRight();
            }
        }
    }

    void Reset()
    {
        // Clearing every flag each frame means they reflect only the current touches. Unity also
        // calls a method named Reset in the editor when the component is added or reset.
        isPressed[0] = isPressed[1] = isPressed[2] = isPressed[3] = false;
    }

    void MobileInput()
    {
        Reset();

        // With no touches and the character on the ground, it shows the single-frame standing
        // look.
        if (Input.touchCount == 0 && jumpable == true)
        {
            this.gameObject.GetComponent<UnlockableAnimationSprites>().numberOfFrames = 1;
            this.gameObject.GetComponent<MG2StateAnimationChanger>().stateIndexValue = 0;
            
            renderer.material.mainTexture = StandTex;
        }

        //checks each touch
        foreach (Touch touch in Input.touches)
        {
            Ray ray = Camera.main.ScreenPointToRay(touch.position);
            RaycastHit hit;

            //Raycast starts here
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform.name == "MoveLeft")
                {
                    isPressed[1] = true;
                }

                if (hit.transform.name == "MoveRight")
                {
                    isPressed[2] = true;
                }

                // Jump requires a touch that began this frame, so a finger held down does not jump
                // again after landing.
                if (hit.transform.name == "MoveUp" && touch.phase == TouchPhase.Began)
                {
                    isPressed[3] = true;
                }

                //homebutton
                if (hit.transform.name == "HomeButton")
                {
                    // The "LevelToLoad" preference tells the loading scene to open
                    // "rootViewController".
                    PlayerPrefs.SetString("LevelToLoad", "rootViewController");
                    PlayerPrefs.Save();
                    Application.LoadLevel("LSLoadingscreen");
                }

                else if (hit.transform.name == "ReplayButton")
                {
                    // Reloads the current scene.
                    Application.LoadLevel(Application.loadedLevel);
                }

                //instructions
                else if (hit.transform.name == "MG2Instructions")
                {
                    // Tapping the instructions unpauses the game, removes them and shows the score
                    // displays.
                    GameObject.Find("MG2Character").GetComponent<MG2PauseGame>().pauseGame = false;
                    Destroy(hit.collider.gameObject);

                    foreach (GameObject s in GameObject.FindGameObjectsWithTag("Score"))
                    {
                        s.GetComponent<MeshRenderer>().enabled = true;
                    }
                }
            }
        }

        if (gamePaused)
        {
            // While paused, button taps above are handled, but no movement or animation change
            // happens.
            return;
        }

        //Jump
        if (isPressed[3] && jumpable)
        {
            // Jump clears jumpable first, so the run blocks below are skipped and the jump
            // animation stays on this frame.
            Jump();
            this.gameObject.GetComponent<UnlockableAnimationSprites>().numberOfFrames = 2;
            renderer.material.mainTexture = JumpTex;
            this.gameObject.GetComponent<MG2StateAnimationChanger>().stateIndexValue = 1;

        }

        //Left
        if (isPressed[1] && !(isPressed[2]) && jumpable)
        {
            // Holding left and right together cancels running.
            MoveLeft();
            this.gameObject.GetComponent<UnlockableAnimationSprites>().numberOfFrames = 12;
            renderer.material.mainTexture = RunLeft;
            this.gameObject.GetComponent<MG2StateAnimationChanger>().stateIndexValue = 2;

        }

        //Right
        if (isPressed[2] && !(isPressed[1]) && jumpable)
        {
            MoveRight();
            this.gameObject.GetComponent<UnlockableAnimationSprites>().numberOfFrames = 12;
            renderer.material.mainTexture = RunRight;
            this.gameObject.GetComponent<MG2StateAnimationChanger>().stateIndexValue = 3;
        }
    }

    /// <summary>
    /// Reads the arrow keys straight into the flags, so no Reset is needed, and it has no pause
    /// check or button handling.
    /// </summary>
    void KeyboardInput()
    {
        isPressed[1] = Input.GetKey("left");
        isPressed[2] = Input.GetKey("right");
        isPressed[3] = Input.GetKey("up");

        //Jump
        if (isPressed[3] && jumpable)
        {
            Jump();
            this.gameObject.GetComponent<UnlockableAnimationSprites>().numberOfFrames = 2;
            renderer.material.mainTexture = JumpTex;
            this.gameObject.GetComponent<MG2StateAnimationChanger>().stateIndexValue = 1;
        }
        //Left
        if (isPressed[1] && !(isPressed[2]) && jumpable)
        {
            MoveLeft();
            this.gameObject.GetComponent<UnlockableAnimationSprites>().numberOfFrames = 12;
            renderer.material.mainTexture = RunLeft;
            this.gameObject.GetComponent<MG2StateAnimationChanger>().stateIndexValue = 2;
        }

        //Right
        if (isPressed[2] && !(isPressed[1]) && jumpable)
        {
            MoveRight();
            this.gameObject.GetComponent<UnlockableAnimationSprites>().numberOfFrames = 12;
            renderer.material.mainTexture = RunRight;
            this.gameObject.GetComponent<MG2StateAnimationChanger>().stateIndexValue = 3;
        }
    }

    void Jump()
    {
        // Acceleration mode ignores mass. A single call adds 1150 times the fixed timestep to
        // upward velocity, for example 23 units per second at 0.02 seconds.
        rigidbody.AddForce(Vector3.up * 1150, ForceMode.Acceleration);
        jumpable = false;
        // The direction is taken from the buttons held at the moment of the jump.
        if (isPressed[1])
        {
            leftRightCenter = 1;
        }
        else if (isPressed[2])
        {
            leftRightCenter = -1;
        }
    }

    void MoveLeft()
    {
        // 1/(1/deltaTime) equals deltaTime, so speed is in units per second. At speed 5 and 60
        // fps, one frame moves about 0.083.
        rate = ((1 / (1 / Time.deltaTime)));
        tempV3.x = transform.position.x - (speed * rate);

        tempV3.y = transform.position.y;
        tempV3.z = transform.position.z;
        transform.position = tempV3;
    }

    void MoveRight()
    {
        rate = ((1 / (1 / Time.deltaTime)));

        tempV3.x = transform.position.x + (speed * rate);
        tempV3.y = transform.position.y;
        tempV3.z = transform.position.z;
        transform.position = tempV3;
    }
}
