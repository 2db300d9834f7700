using UnityEngine;

public class MG2Jumpable : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Landing on this surface allows the character to jump again, and obstacles that touch it are
    /// removed.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if (other.collider.name == "MG2Character")
        {
            other.transform.GetComponent<MG2MoveCharacter>().jumpable = true;
            
        }

        if (other.collider.tag == "Obstacle")
        {
            Destroy(other.gameObject);
        }
    }
}
