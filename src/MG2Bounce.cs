/*
 * Reverses movement on wall contact: the character's drift direction is flipped, and ghosts are
 * pointed away from whichever wall they hit.
 */
using UnityEngine;

public class MG2Bounce : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision other)
    {
        if (other.collider.name == "MG2Character")
        {
            // Multiplying by -1 swaps 1 and -1, while 0 stays 0, so a character that is not
            // drifting is unaffected.
            other.collider.GetComponent<MG2MoveCharacter>().leftRightCenter *= -1;
        }

        if (transform.name == "Leftwall" && other.collider.name.StartsWith("MG2Ghost"))
        {
            // A prefix match also covers clone names. The left wall sets 1, which sends a ghost
            // toward +x, and the right wall sets -1.
            other.collider.GetComponent<MG2Ghost>().leftRightCenter = 1;
        }
        else if (transform.name == "Rightwall" && other.collider.name.StartsWith("MG2Ghost"))
        {
            other.collider.GetComponent<MG2Ghost>().leftRightCenter = -1;
        }
    }
}
