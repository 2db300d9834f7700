using UnityEngine;

public class MG2Shooter : MonoBehaviour
{
    public GameObject[] projectiles;
    public int spawnIntervals;
    public GameObject target;
    int selection;
    float oldTime;
    private float secondTimer;
    GameObject projectile;
    Vector3 destination;
    bool gamePaused;
    public float lifespan;

    // Use this for initialization
    void Start()
    {
        oldTime = Time.timeSinceLevelLoad;
        // Integer Range excludes its maximum. With spawnIntervals 3, the first wait is 3-5 seconds
        // and later waits (with the +1) are 3-6. A value of 0 fires every frame.
        secondTimer = Random.Range(spawnIntervals, spawnIntervals * 2);
    }

    // Update is called once per frame
    void Update()
    {
        gamePaused = GameObject.Find("MG2Character").GetComponent<MG2PauseGame>().pauseGame;

        // A paused frame does not reset the timer, so an overdue shot fires on the first unpaused
        // frame.
        if (Time.timeSinceLevelLoad > (oldTime + secondTimer))
        {
            if (!gamePaused)
            {
                oldTime = Time.timeSinceLevelLoad;
                selection = Random.Range(0, projectiles.Length);

                //update random time value for every spawn cycle
                secondTimer = Random.Range(spawnIntervals, spawnIntervals * 2 + 1);

                //instantiate projectile and set destruction at its life duration
                projectile = (GameObject) Instantiate(projectiles[selection], transform.position, Quaternion.identity);
                // Each projectile is removed lifespan seconds after it spawns, whether or not it
                // hit anything.
                Destroy(projectile, lifespan);

                //set a random spawn point near the target
                destination = target.transform.position;
                destination.y = Random.Range(3.5f, 4f);
                destination.x = Random.Range(-3.5f, 3.5f);

                //add force from current position to random destination
                projectile.rigidbody.AddForce((destination - transform.position) * 7 , ForceMode.Impulse);
            }
        }
    }
}
