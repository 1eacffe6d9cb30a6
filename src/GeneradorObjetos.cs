/*
 * Every spawnDelay seconds, creates a random prefab from sprites at this object's height and a
 * random x between -spawnDistance and spawnDistance, then makes it fall at fallSpeed.
 */
using UnityEngine;

public class GeneradorObjetos : MonoBehaviour
{

    public GameObject[] sprites;
    public float fallSpeed = 0.5f;
    public float spawnDelay = 1;
    public float spawnDistance = 7;
    private float timer;


    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= spawnDelay)
        {
            // Resets to zero instead of subtracting, so leftover time is dropped: with spawnDelay
            // 1, a frame reaching 1.02 loses the 0.02.
            timer = 0;
            SpawnSprite();
        }
    }

    void SpawnSprite()
    {
        Vector3 spawnPosition = new Vector3(Random.Range(-spawnDistance, spawnDistance),
        transform.position.y,0f);
        GameObject obj = Instantiate(sprites[Random.Range(0, sprites.Length)], spawnPosition, Quaternion.identity);
        // Each prefab in sprites needs a Rigidbody2D for this velocity to apply.
        obj.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -fallSpeed);
    }
}
