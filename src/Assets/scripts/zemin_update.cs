/*
 * Spawns a new floor piece each time the character moves 100 units along x from the last spawn
 * point.
 */
using UnityEngine;

public class FloorSpawner : MonoBehaviour
{
    public GameObject floorPrefab;
    public Transform character;
    private Vector3 lastPosition;
    private int floorCount = 0;

    private void Start()
    {
        lastPosition = character.position;
    }

    private void Update()
    {
        // Karakterin hareket ettiği mesafeyi kontrol etmek için
        if (Mathf.Abs(character.position.x - lastPosition.x) >= 100f)
        {
            SpawnFloor();
            lastPosition = character.position;
        }
    }

    private void SpawnFloor()
    {
        // Pieces go at x = 200, 300, 400 and so on, independent of where the character is when
        // spawning.
        float floorPositionX = 200 + floorCount * 100;

        Vector3 floorPosition = new Vector3(floorPositionX, 0f, 0f);

        Instantiate(floorPrefab, floorPosition, Quaternion.identity);

        floorCount++;
    }
}
