/*
 * Spawns timed obstacle waves across three lanes, speeds the game up as waves add up, and shows
 * win buttons once enough waves have passed. Each Update reads the pause flag from PauseGame on
 * the "CodeBlock"-tagged object. When unpaused and spawnDelay seconds have passed, it rolls a
 * number to choose a one-lane or two-lane wave, counts the wave, then applies the delay and speed
 * ramps. Obstacle speed is kept on MG1MoveObstacles on that same object, so this script raises it
 * there. Touches are checked every frame, paused or not, so the spawned replay and continue
 * buttons still respond.
 */
using UnityEngine;

public class MG1SpawnObstacles : MonoBehaviour {
    public float spawnDelay;

    public Vector4 SpawnPositionTop;
    public Vector4 SpawnPositionMiddle;
    public Vector4 SpawnPositionBottom;
    public Vector3 DeadSpawn;

    public GameObject ObstacleObject;
    public int wavesPerSpeedIncrease;
    public int speedToIncreasePerInterval;
    public int wavesPerSpawnDelayReduction;
    public int maximumWaveMovementSpeed;
    public float spawnDelayToReducePerInterval;
    public float minimumWaveSpawnDelayReduction;

    public GameObject ContinueButton;
    public GameObject ReplayButton;

    public int wavesToWin;
    public GameObject WinScreen;

    GameObject tempObject;
    public GameObject[] potions;

    /// <summary>
    /// Every object this script spawns uses this Euler rotation of 90 degrees about x.
    /// </summary>
    private Vector3 spawnRotation = new Vector3(90, 0, 0);
    private int wavesCounter;
    private int randomNumber;
    private int randomNumber2;
    private float currentSpeed;
    private float startTime;
    private bool gamePaused;

    private Ray ray;
    private RaycastHit hit;

	// Use this for initialization
	void Start () {
        startTime = Time.timeSinceLevelLoad;
        gamePaused = false;
        wavesCounter = 0;
        // currentSpeed is a cached copy of obstacleSpeed that is refreshed only when a speed step
        // fires, and it is the value the maximum check compares.
        currentSpeed = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<MG1MoveObstacles>().obstacleSpeed;
	}
	
	// Update is called once per frame
	void Update () {
        gamePaused = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused;
        if (!gamePaused)
        {
            // Strict comparison: with spawnDelay 2 and startTime 10, the next wave spawns on the
            // first frame after 12 seconds.
            if (Time.timeSinceLevelLoad > startTime + spawnDelay)
            {
                // Resetting to the current time, rather than adding spawnDelay, means frame
                // lateness is not carried into the next wait.
                startTime = Time.timeSinceLevelLoad;

                // The integer Range excludes 100, giving 0 to 99. Values 0 to 24 (25%) spawn one
                // obstacle, and 25–49, 50–74 and 75–99 each fill two lanes and leave one lane
                // open.
                randomNumber = Random.Range(0, 100);
                if (randomNumber < 25)
                {
                    // Single-lane split: 0–7 is top (8 values), 8–15 is middle (8 values) and
                    // 16–24 is bottom (9 values).
                    if (randomNumber < 8)
                    {
                        randomSpawn(SpawnPositionTop);

                    }
                    else if (randomNumber < 16)
                    {
                        randomSpawn(SpawnPositionMiddle);
                    }

                    else
                    {
                        randomSpawn(SpawnPositionBottom);
                    }

                    wavesCounter++;
                } else
                {
                    if (randomNumber < 50)
                    {
                        // A second roll gives a 5% chance (0–4) of a potion in the open lane, on
                        // top of randomSpawn's own chance of turning each obstacle into a potion.
                        randomNumber = Random.Range(0, 100);

                        randomSpawn(SpawnPositionTop);
                        randomSpawn(SpawnPositionMiddle);

                        if (randomNumber < 5)
                        {
                            tempObject = potions[Random.Range(0, potions.Length)];
                            // The Vector4 spawn positions convert implicitly to Vector3 here and
                            // in randomSpawn, dropping w.
                            Instantiate(tempObject, SpawnPositionBottom, Quaternion.Euler(spawnRotation));
                        }
                    }
                    else if (randomNumber < 75) //Both below top
                    {
                        randomNumber = Random.Range(0, 100);
                        randomSpawn(SpawnPositionBottom);      
                        randomSpawn(SpawnPositionMiddle);

                        if (randomNumber < 5)
                        {
                            tempObject = potions[Random.Range(0, potions.Length)];
                            Instantiate(tempObject, SpawnPositionTop, Quaternion.Euler(spawnRotation));
                        }
                    }
                    else
                    {
                        randomNumber = Random.Range(0, 100);
                        randomSpawn(SpawnPositionBottom);
                        randomSpawn(SpawnPositionTop);

                        if (randomNumber < 5)
                        {
                            tempObject = potions[Random.Range(0, potions.Length)];
                            Instantiate(tempObject, SpawnPositionMiddle, Quaternion.Euler(spawnRotation));
                        }
                    }

                    wavesCounter++;
                }

                //Code for the rate at which the game speeds up.
                if (wavesCounter % wavesPerSpawnDelayReduction == 0 && spawnDelay > minimumWaveSpawnDelayReduction)
                {
                    // This runs after the counter is incremented, so with
                    // wavesPerSpawnDelayReduction 5 the delay drops after waves 5, 10, 15 and so
                    // on. The minimum is checked before subtracting, so a delay of 1.1 with a
                    // minimum of 1.0 and a step of 0.2 ends at 0.9. An interval of 0 throws on the
                    // integer modulo.
                    spawnDelay -= spawnDelayToReducePerInterval;
                }

                if (wavesCounter % wavesPerSpeedIncrease == 0 && (currentSpeed < maximumWaveMovementSpeed))
                {
                    // speed is read before the increase, so currentSpeed lags one step behind.
                    // Trace with start 6, step 2 and max 10: the speed goes 6→8 (cache 6), then
                    // 8→10 (cache 8), then 10→12 (cache 10), and stops only then, at 12.
                    currentSpeed = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<MG1MoveObstacles>().obstacleSpeed;
                    GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<MG1MoveObstacles>().obstacleSpeed += speedToIncreasePerInterval;
                    // Each speed step also removes 10 frames from the ground animation and adds 10
                    // to its speed.
                    GameObject.Find("Ground").GetComponent<AnimationSprites>().numberOfFrames -= 10;
                    GameObject.Find("Ground").GetComponent<AnimationSprites>().speed += 10;
                }
            }

            //When the player has dodged enough blocks.
            if (wavesCounter > wavesToWin)
            {
                // Strictly greater, so with wavesToWin 30 the win comes after wave 31. Setting the
                // pause flag keeps this block from running on later frames, so the screen and
                // buttons are created once.
                GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused = true;
                Instantiate(WinScreen);
                Instantiate(ReplayButton);
                Instantiate(ContinueButton);
            }
            

        }

        //mobile button press
        foreach (Touch touch in Input.touches)
        {
            // Instantiate names copies with a "(Clone)" suffix, which is why the button names
            // below include it.
            ray = Camera.main.ScreenPointToRay(touch.position);
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.name == "ReplayButton(Clone)")
                {
                    Application.LoadLevel("JungleRun");
                }
                else if (hit.collider.name == "ContinueButton(Clone)")
                {
                    // The "LevelToLoad" preference tells the loading scene which scene to open
                    // next.
                    PlayerPrefs.SetString("LevelToLoad", "rootViewController");
                    PlayerPrefs.Save();
                    Application.LoadLevel("LSLoadingscreen");
                }
            }
        }
    }

    /// <summary>
    /// Rolls 0 to 99. Values 9 to 99 (91%) take an obstacle from MG1ObstacleMaterials on this
    /// object, and 0 to 8 (9%) take a random entry from potions.
    /// </summary>
    void randomSpawn(Vector3 spawnSpot)
    {
        //creates a number to decide between a normal wave and a health potion


        randomNumber2 = Random.Range(0, 100);
        if (randomNumber2 > 8)
        {
            tempObject = GetComponent<MG1ObstacleMaterials>().getRandomObject();

        }
        else
        {
            tempObject = potions[Random.Range(0, potions.Length)];

        }
        // Both branches share this call, so potions and obstacles spawn with the same rotation.
        Instantiate(tempObject, spawnSpot, Quaternion.Euler(spawnRotation));


    }
}
