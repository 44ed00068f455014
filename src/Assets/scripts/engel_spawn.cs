/*
 * Keeps creating randomly chosen obstacle prefabs along the x axis, one per interval, starting at
 * x = 10 and stepping by a fixed distance.
 */
using UnityEngine;

public class ObstacleSpawner : MonoBehaviour
{
    public GameObject[] obstaclePrefabs;
    public float spawnInterval = 1.0f;
    public float distanceBetweenObstacles = 10f;
    void Start()
    {
        StartCoroutine(SpawnObstacles());
    }

    private System.Collections.IEnumerator SpawnObstacles()
    {
        while (true)
        {
            Vector3 spawnPosition = new Vector3(10f, 0f, 0f);
            while (spawnPosition.x < float.MaxValue) // Sınırsız uzunlukta yerleştirme için
            {
                int randomIndex = Random.Range(0, obstaclePrefabs.Length);
                Instantiate(obstaclePrefabs[randomIndex], spawnPosition, Quaternion.identity);
                // With the default 10 spacing and 1-second interval, obstacles appear at x = 10,
                // 20, 30 and so on, one second apart.
                spawnPosition.x += distanceBetweenObstacles;
                yield return new WaitForSeconds(spawnInterval);
            }
        }
    }
}
