/*
 * Moves a potion along x at the obstacle speed from MG1MoveObstacles while unpaused. When the
 * object named "Character" enters its trigger, it spawns a poison object that lasts potionLength
 * seconds, adds bonus points to MG1GameScore scaled by the number of poison objects, and destroys
 * itself. The potion type is chosen by the clone's name, and notUsed limits the bonus to one
 * award.
 */
using UnityEngine;

public class PotionScript : MonoBehaviour {
    public GameObject poison;
    public int potionLength;
    private bool gamePaused;


    private Vector3 tempVector;
    private float deltaMove;
    private float obstacleSpeed;
    private bool notUsed;

	// Use this for initialization
	void Start () {

        notUsed = true;
	
	}
	
	// Update is called once per frame
	void Update () {

        gamePaused = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<PauseGame>().gamePaused;
        if (!gamePaused)
        {
            // deltaMove uses the speed read on the previous frame, so the first unpaused frame
            // moves by 0 and later frames lag one frame behind any speed change.
            deltaMove = obstacleSpeed * ((1 / (1 / Time.deltaTime)));
            obstacleSpeed = GameObject.FindGameObjectWithTag("CodeBlock").GetComponent<MG1MoveObstacles>().obstacleSpeed;
            // localPosition is used, so the motion is relative to any parent.
            tempVector.x = transform.localPosition.x + deltaMove;
            tempVector.y = transform.localPosition.y;
            tempVector.z = transform.localPosition.z;
            transform.localPosition = tempVector;
        }


    }
    

    void OnTriggerEnter(Collider other)
    {
        // Instantiate adds "(Clone)" to names, so the comparisons below include it. A potion whose
        // name matches none of them gives no bonus.
        string name = transform.name;

        //Searches for each potion and applies the points for each

        if (other.transform.name == "Character")
        {

            if ((name == "BluePotion(Clone)") && (notUsed))
            {

                // The poison object is removed potionLength seconds later, so it still exists for
                // the count that follows.
                Destroy(Instantiate(poison), potionLength);
                // Destroy takes effect only at the end of the frame, so this flag blocks a second
                // award before then.
                notUsed = false;
                // Every live object tagged "Poison" is counted. For example, 3 such objects make a
                // red potion add 7.5.
                int poisonCount = GameObject.FindGameObjectsWithTag("Poison").Length;
                // The base bonus per potion is blue 1, red 2.5, grey 2.5, green 3.5 and rainbow 5,
                // each multiplied by the poison count.
                GameObject.FindGameObjectWithTag("Score").GetComponent<MG1GameScore>().bonusPoints = GameObject.FindGameObjectWithTag("Score").GetComponent<MG1GameScore>().bonusPoints + (1 * poisonCount);

            }

            if ((name == "RedPotion(Clone)") && (notUsed))
            {

                

                Destroy(Instantiate(poison), potionLength);
                notUsed = false;
                int poisonCount = GameObject.FindGameObjectsWithTag("Poison").Length;
                GameObject.FindGameObjectWithTag("Score").GetComponent<MG1GameScore>().bonusPoints = GameObject.FindGameObjectWithTag("Score").GetComponent<MG1GameScore>().bonusPoints + (2.5f * poisonCount);
                
                

                
            }

            if ((name == "GreyPotion(Clone)") && (notUsed))
            {

                Destroy(Instantiate(poison), potionLength);
                notUsed = false;
                int poisonCount = GameObject.FindGameObjectsWithTag("Poison").Length;
                GameObject.FindGameObjectWithTag("Score").GetComponent<MG1GameScore>().bonusPoints = GameObject.FindGameObjectWithTag("Score").GetComponent<MG1GameScore>().bonusPoints + (2.5f * poisonCount);
                
            }

            if ((name == "GreenPotion(Clone)") && (notUsed))
            {

                Destroy(Instantiate(poison), potionLength);
                notUsed = false;
                int poisonCount = GameObject.FindGameObjectsWithTag("Poison").Length;
                GameObject.FindGameObjectWithTag("Score").GetComponent<MG1GameScore>().bonusPoints = GameObject.FindGameObjectWithTag("Score").GetComponent<MG1GameScore>().bonusPoints + (3.5f * poisonCount);
                
            }

            if ((name == "RainbowPotion(Clone)") && (notUsed))
            {

                Destroy(Instantiate(poison), potionLength);
                notUsed = false;
                int poisonCount = GameObject.FindGameObjectsWithTag("Poison").Length;
                GameObject.FindGameObjectWithTag("Score").GetComponent<MG1GameScore>().bonusPoints = GameObject.FindGameObjectWithTag("Score").GetComponent<MG1GameScore>().bonusPoints + (5 * poisonCount);

            }

            //Destroys the potion
            Destroy(gameObject);
        }





    }
}
