/*
 * Puts a randomly picked material from the list on the spawner's obstacle template and returns
 * that template itself, not a copy.
 */
using UnityEngine;

public class MG1ObstacleMaterials : MonoBehaviour {
    public Material[] materials;

    //gives the spawner's obstacle a random material
    public GameObject getRandomObject()
    {
        GameObject obstacle = GetComponent<MG1SpawnObstacles>().ObstacleObject;
        obstacle.renderer.material = materials[Random.Range(0, materials.Length)];
        return obstacle;
    }
}
