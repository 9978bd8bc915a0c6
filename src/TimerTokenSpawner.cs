/*
 * After a shared start delay, and while spawning is allowed, this counts down a timer. When it
 * runs out, it creates a time token at a random x on this object's line and picks the next wait at
 * random from spawnRateArray.
 */
using UnityEngine;


public class TimerTokenSpawner : MonoBehaviour {

    public GameObject timeToken;
    float randX;
    Vector3 whereToSpawn;
    float tokenTimer;
    public float timeSet;
    public float[] spawnRateArray;
    int index;
    public float startSpawnRate;
    public static bool canSpawnToken=true;
    public float spawnRate = 2f;
    public static float delaySpawner = 3f;

    void Start()
    {
        spawnRate = startSpawnRate;



    }

    // Update is called once per frame
    void Update () {
        
        // This static delay only decreases here, so once it runs out, spawning stays open for the
        // rest of the scene.
        delaySpawner-=Time.deltaTime;
        if (delaySpawner <= 0f)
        {
            if (canSpawnToken)
            {
                spawnRate -= Time.deltaTime;
                if (spawnRate <= 0f)
                {
                    randX = Random.Range(-13.8f, 13.8f);
                    whereToSpawn = new Vector3(randX, transform.position.y, transform.position.z);
                    Instantiate(timeToken, whereToSpawn, Quaternion.identity);

                    // The integer Range leaves out its upper bound: an array {1, 2, 3} gives index
                    // 0 to 2, so the next wait is 1, 2 or 3 seconds.
                    index = Random.Range(0, spawnRateArray.Length);
                    spawnRate = spawnRateArray[index];
                }
            }

        }
	}
}
