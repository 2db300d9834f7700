/*
 * Only stores a public speed and points value; no behaviour.
 */
using UnityEngine;

public class Speed : MonoBehaviour {

	public int speed;

	public float points;

    private void Start()
    {

    }

    void Update () {

    }

}
