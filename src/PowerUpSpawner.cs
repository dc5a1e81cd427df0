/*
 * Spawns one pooled power-up at a randomly chosen spawn point on a timer. Update compares
 * Time.time with the next spawn time and, after spawning, schedules the next spawn
 * Timebetweenwaves seconds later. SpawnPowerUps chooses the pool by this object's tag and by the
 * GameManager's difficulty thresholds. Two public methods let other code bring spawns forward.
 */
using UnityEngine;

public class PowerUpSpawner : MonoBehaviour
{
    public Transform[] SpawnPoints;
    public float timeToSpawn = 2f;
    public float Timebetweenwaves = 1f;
    public float LocketMinTime;
    public float LocketMaxTime;
    public float LocketMin;
    public float LocketMax;

    public GameObject FalligBlock;
    Block _block;
    public GameManager _gameControllers;

    bool FallTime;


    void Start()
    {
        _gameControllers = FindObjectOfType<GameManager>();
        FalligBlock = GameObject.FindGameObjectWithTag("Block");
        _block = FindObjectOfType<Block>();
    }


    // Update is called once per frame
    void Update()
    {
        
        // timeToSpawn holds an absolute game time. With the defaults, the first spawn comes once
        // Time.time reaches 2 and then one follows every second: a spawn at 10.0 schedules the
        // next for 11.0.
        if (Time.time >= timeToSpawn)
        {
            SpawnPowerUps();
            // A locket spawner rolls a new interval between LocketMin and LocketMax on each spawn,
            // which replaces any earlier shortening of Timebetweenwaves.
            if (gameObject.tag == "LocketCurrency")
            {
                timeToSpawn = Random.Range(LocketMinTime, LocketMaxTime);
                Timebetweenwaves = Random.Range(LocketMin, LocketMax);
            }

            timeToSpawn = Time.time + Timebetweenwaves;
        }

    }


    public void SpawnPowerUps()

    {

        // Unity's int Random.Range excludes its max, so spots is always a valid index and the loop
        // places one object there. With no spawn points the loop never runs and nothing spawns.
        int spots = Random.Range(0, SpawnPoints.Length);
        for (int i = 0; i < SpawnPoints.Length; i++)
        {
            if (spots == i)
            {
                // Locket spawners always pull from "Lockets". Otherwise the first threshold not
                // below DifficultyLevel wins, checked as MiniMe, GunMe, BigMe, BlockBreaker.
                // Example: with MiniMeLevel 5 and GunMeLevel 10, level 7 pulls "Gunme".
                if (gameObject.tag == "LocketCurrency")
                {
                    ObjectPoolManager.PullObject("Lockets").transform.position = SpawnPoints[i].position;
                }
                else if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
                {
                    ObjectPoolManager.PullObject("Minime").transform.position = SpawnPoints[i].position;
                }
                else if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
                {
                    ObjectPoolManager.PullObject("Gunme").transform.position = SpawnPoints[i].position;
                }

                else if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
                {
                    ObjectPoolManager.PullObject("Bigme").transform.position = SpawnPoints[i].position;
                }
               
                else if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
                {
                    ObjectPoolManager.PullObject("PowerUp").transform.position = SpawnPoints[i].position;
                }

                else
                {
                    ObjectPoolManager.PullObject("PowerUp").transform.position = SpawnPoints[i].position;
                    Debug.Log(" power up spawn");
                }


            }
        }
    }
    void PowerUpscale()
    {
        Debug.Log("block increase");
    }

    public void PowerUpSpawnTimeIncrease()
    {
        // Moves the next scheduled spawn 0.05 s earlier. The interval between spawns does not
        // change.
        timeToSpawn -= 0.05f;
    }

  public void PowerUpSpawnTimeBetweenWavesIncrease()
    {
        // Shortens each later interval by 0.05 s, so 1 becomes 0.8 after four calls. Nothing here
        // stops it at zero, and at zero or below Update spawns every frame.
        Timebetweenwaves -= 0.05f;
    }
}
