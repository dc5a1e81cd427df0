/*
 * Spawns pooled blocks, power-ups, Lockets and UltimateLocket objects at sets of spawn points, and
 * each kind has its own timer. Every frame, Update finds which handled scene is active (MiniGwap1,
 * MiniGwap2, MiniGwap3, Easy or Hard). It sets the block and power-up intervals for that scene,
 * and in Easy and Hard for the GameManager's DifficultyLevel, then fires whichever timers are due.
 * The spawn methods choose a spawn-point array by DifficultyLevel, with scene cases for MiniGwap2
 * and MiniGwap3 in blocks and power-ups, and move objects pulled from ObjectPoolManager onto those
 * points. A block wave fills every point of the array but one random gap, while each other kind
 * takes one random point. Start has to run first, since it looks up the GameManager that Update
 * and the spawn methods read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Each timer pairs a due time, in Time.time seconds, with an interval. A spawn fires on the first
/// frame where Time.time has reached the due time, and the due time then becomes the current time
/// plus the interval. Each spawn method uses one of the six Transform arrays per call: SpawnPoints
/// for the lowest tier, then SpawnPoints1 to SpawnPoints5 as DifficultyLevel rises.
/// </summary>
public class BlockSpawner : MonoBehaviour
{
    //This is for go1
    public Transform[] SpawnPoints;  
     
    //This is for go2      
    public Transform[] SpawnPoints1;
  
    //This is for go3        
    public Transform[] SpawnPoints2;

    //This is for go4         
    public Transform[] SpawnPoints3;

    //This is for go5         
    public Transform[] SpawnPoints4;

    //This is for go6         
    public Transform[] SpawnPoints5;

    //spawning the blocks between the seconds
    public float timeToSpawn; 

    // the time between the spawn
    public float Timebetweenwaves;

    //spawning the power ups between the seconds
    public float PoweruptimeToSpawn;

    //The time between the spawn power ups
    public float PowerupTimebetweenwaves;

    //this is for minigwap
    public float GwaptimeToSpawn; 

    // the time between the spawn
    public float GwapTimebetweenwaves;
    /// <summary>
    /// GwapMinTime and GwapMaxTime bound a Random.Range draw made in every Lockets branch of
    /// Update.
    /// </summary>
    public float GwapMinTime;
    public float GwapMaxTime;

    //for diff modes 
    public float GwapMin;
    /// <summary>
    /// GwapMin and GwapMax bound the random gap between Lockets spawns. Float Random.Range includes
    /// both ends, so with 4 and 8 each gap is some value from 4 to 8 seconds.
    /// </summary>
    public float GwapMax; 
   
    //for the spawning of the ultrra secret surprise
    public float ultimateGwapTimebetweenwaves;
    //gap between gwaps
    public float UltimateGwaptimeToSpawn;
    //gap between gwap
    public float UltimateGwapMin;
    /// <summary>
    /// UltimateGwapMin and UltimateGwapMax bound a Random.Range draw in the UltimateLocket branches
    /// of Update, while the spacing between UltimateLocket checks comes from
    /// ultimateGwapTimebetweenwaves.
    /// </summary>
    public float UltimateGwapMax;

    /// <summary>
    /// Set to true in Start when the matching MiniGwap scene is active, otherwise left at their
    /// serialized values; Update and the spawn methods test the scene name themselves rather than
    /// these flags.
    /// </summary>
    public bool GwapLevel1;
    public bool GwapLevel2;
    public bool GwapLevel3;
    

    /// <summary>
    /// The Block located in Start; Blockscale calls GravityScaleIncrease on it.
    /// </summary>
    private Block _block;

    /// <summary>
    /// Public, but overwritten in Start, so an Inspector assignment is replaced by the lookup. The
    /// Easy and Hard branches of Update and the spawn methods read DifficultyLevel from it, and
    /// SpawnPowerUps also reads its MiniMeLevel, GunMeLevel, BigMeLevel and BlockBreakerLevel
    /// thresholds.
    /// </summary>
    public GameManager _gameControllers;
    private bool FallTime;

    /// <summary>
    /// Runs once before this component's first Update, so the GameManager and Block lookups are in
    /// place when spawning starts.
    /// </summary>
    private void Start()
    {
        // Zeroing the due time makes the first Update in a handled scene spawn a block wave at
        // once, because Time.time is never below 0; Update rewrites Timebetweenwaves before it is
        // used.
        timeToSpawn = 0;
        Timebetweenwaves = 0;
       
        // GameObject.Find returns null when no active object has this exact name, and GetComponent
        // on that null throws. A scene running this spawner therefore needs an active
        // GameController object carrying a GameManager.
        _gameControllers = GameObject.Find("GameController").GetComponent<GameManager>();

        // FindObjectOfType returns one active Block, or null if none exists; with several Blocks,
        // which one is returned is not controlled here.
        _block = FindObjectOfType<Block>();
        

        // GetSceneByName only finds loaded scenes. Comparing it with the active scene sets at most
        // one of the three flags, since the names differ.
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap1"))
        {
            GwapLevel1 = true;

        }
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
        { 
            GwapLevel2 = true;

        }
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
        {
            GwapLevel3 = true;

        }

    }

        public int DifficultyLevel = 1;
        
      
    /// <summary>
    /// Each scene branch runs every frame while its scene is active. The five names differ, so at
    /// most one branch runs per frame, and in any other scene this method spawns nothing. Every
    /// branch follows the same steps: assign intervals first, then test the block, power-up,
    /// Lockets and UltimateLocket timers in that order.
    /// </summary>
    void Update()
    {
        //level1 spawn
          
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap1"))
        {
            // MiniGwap1 uses fixed intervals: a block wave every 0.5 s and a power-up every 5 s.
            // They are written every frame, so Inspector values for these two fields do not hold
            // while this scene is active.
            Timebetweenwaves = 0.5f;
            PowerupTimebetweenwaves = 5;
            // Logs once per frame while MiniGwap1 is active, on top of the per-spawn logs below.
            Debug.Log("MiniGwap1 spawn level is active");


            // With timeToSpawn at 0 from Start, the first frame spawns; a wave fired at Time.time
            // 3.2 sets the next one for 3.7.
            if (Time.time >= timeToSpawn)
            { 
               
                // MiniGwap1 has no scene case in SpawnBlocks or SpawnPowerUps, so its waves and
                // power-ups follow the DifficultyLevel tiers, the same as Easy and Hard.
                SpawnBlocks();
                // The next due time counts from the frame that fired, not from the old due time,
                // so a late frame pushes later waves back instead of firing extra ones to catch
                // up.
                timeToSpawn = Time.time + Timebetweenwaves; 
                Debug.Log("level1 block spawns");
            }
            // PoweruptimeToSpawn starts at its serialized value, so the first power-up appears
            // once Time.time reaches it; with 0, it appears on the first frame.
            if (Time.time >= PoweruptimeToSpawn)
            {

                SpawnPowerUps();
                PoweruptimeToSpawn = Time.time + PowerupTimebetweenwaves;
                Debug.Log("level1  power up spawns");
            }

            if (Time.time >= GwaptimeToSpawn)
            {
                // SpawnGwap chooses its spawn-point array by DifficultyLevel alone and does not
                // check the scene.
                SpawnGwap();
                GwaptimeToSpawn = Random.Range(GwapMinTime, GwapMaxTime);
                GwapTimebetweenwaves = Random.Range(GwapMin, GwapMax);
                // The next Lockets spawn falls a random GwapMin to GwapMax seconds after this
                // frame: with 4 and 8 at Time.time 20, it is due somewhere from 24 to 28.
                GwaptimeToSpawn = Time.time + GwapTimebetweenwaves;
                Debug.Log("level 1 gwap spawn random");

            }
            if (Time.time >= UltimateGwaptimeToSpawn)
            {
                UltimateGwaptimeToSpawn = Random.Range(UltimateGwapMin, UltimateGwapMax);
                SpawnUltimateGwap();
                // The next UltimateLocket check is due ultimateGwapTimebetweenwaves seconds after
                // this frame. SpawnUltimateGwap places one only while DifficultyLevel is 4 or
                // less, yet the timer is rescheduled either way.
                UltimateGwaptimeToSpawn = Time.time + ultimateGwapTimebetweenwaves;
            }

        }
        //level2 spawn
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
        {
            // MiniGwap2 paces block waves at 0.9 s and power-ups at 7 s.
            Timebetweenwaves = 0.9f;
            PowerupTimebetweenwaves = 7;
            Debug.Log("MiniGwap2 spawn level is active");


            if (Time.time >= timeToSpawn)
            {
                // In MiniGwap2, SpawnBlocks ignores DifficultyLevel and fills SpawnPoints1 with
                // BlockLevel2 blocks.
                SpawnBlocks();
                timeToSpawn = Time.time + Timebetweenwaves;
                Debug.Log("level2 block spawns");
            }
            if (Time.time >= PoweruptimeToSpawn)
            {

                // SpawnPowerUps places a GunBlockBreaker at one random SpawnPoints1 point in this
                // scene.
                SpawnPowerUps();
                PoweruptimeToSpawn = Time.time + PowerupTimebetweenwaves;
                Debug.Log("level2  power up spawns");
            }

            if (Time.time >= GwaptimeToSpawn)
            {
                // Lockets still follow the DifficultyLevel tiers here, since SpawnGwap has no
                // scene case.
                SpawnGwap();
                GwaptimeToSpawn = Random.Range(GwapMinTime, GwapMaxTime);
                GwapTimebetweenwaves = Random.Range(GwapMin, GwapMax);
                GwaptimeToSpawn = Time.time + GwapTimebetweenwaves;
                Debug.Log("level 2 gwap spawn random");

            }
            if (Time.time >= UltimateGwaptimeToSpawn)
            {
                UltimateGwaptimeToSpawn = Random.Range(UltimateGwapMin, UltimateGwapMax);
                SpawnUltimateGwap();
                UltimateGwaptimeToSpawn = Time.time + ultimateGwapTimebetweenwaves;
            }

        }
        //level3 spawn
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
        {
            // MiniGwap3 paces block waves at 0.55 s and power-ups at 6 s.
            Timebetweenwaves = 0.55f;
            PowerupTimebetweenwaves = 6;
            Debug.Log("MiniGwap3 spawn level is active");


            if (Time.time >= timeToSpawn)
            {
                // In MiniGwap3, SpawnBlocks fills SpawnPoints2 with BlockLevel3 blocks whatever
                // the difficulty.
                SpawnBlocks();
                timeToSpawn = Time.time + Timebetweenwaves; 
                Debug.Log("level1 block spawns");
            }
            if (Time.time >= PoweruptimeToSpawn)
            {
                // Power-ups here are Blockbreaker objects placed at a random SpawnPoints point,
                // not at SpawnPoints2 as the blocks use.
                SpawnPowerUps();
                PoweruptimeToSpawn = Time.time + PowerupTimebetweenwaves;
                Debug.Log("level3  power up spawns");
            }

            if (Time.time >= GwaptimeToSpawn)
            {
                SpawnGwap();
                GwaptimeToSpawn = Random.Range(GwapMinTime, GwapMaxTime);
                GwapTimebetweenwaves = Random.Range(GwapMin, GwapMax);
                GwaptimeToSpawn = Time.time + GwapTimebetweenwaves;
                Debug.Log("level 3 gwap spawn random");

            }
            if (Time.time >= UltimateGwaptimeToSpawn)
            {
                UltimateGwaptimeToSpawn = Random.Range(UltimateGwapMin, UltimateGwapMax);
                SpawnUltimateGwap();
                UltimateGwaptimeToSpawn = Time.time + ultimateGwapTimebetweenwaves;
            }
        }
        //Easy spawn 
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Easy"))
        {
            // First-match ladder on DifficultyLevel: bounds are tested in rising order and the
            // first one met wins, so level 5 fails the bounds 1 to 4 and gets 0.95 s blocks and 8
            // s power-ups. Levels of 0 or below land in the first branch, and levels above 20
            // match none and keep the intervals left from earlier frames.
            if (_gameControllers.DifficultyLevel <= 1)
            {
                Timebetweenwaves = 1.4f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level 3");

            }
             else if (_gameControllers.DifficultyLevel <= 2)
            {
                // Level 2 sets only the block interval, so PowerupTimebetweenwaves keeps whatever
                // it held before, e.g. 7.3 if level 1 ran on an earlier frame.
                Timebetweenwaves = 1.15f;
                    
                Debug.Log("block spawn level <= 2");

            }
            else if (_gameControllers.DifficultyLevel <= 3)
            {
                Timebetweenwaves = 1.1f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 3");
            }
            else if (_gameControllers.DifficultyLevel <= 4)
            {
                Timebetweenwaves = 1f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 8");

            }
            else if (_gameControllers.DifficultyLevel <= 5)
            {
                Timebetweenwaves = 0.95f;
                PowerupTimebetweenwaves = 8f;
                Debug.Log("block spawn level <= 5");
            }
            else if (_gameControllers.DifficultyLevel <= 6)
            {
                Timebetweenwaves = 0.8f;
                PowerupTimebetweenwaves = 8f;
                Debug.Log("block spawn level <= 6");

            }
            else if (_gameControllers.DifficultyLevel <= 7)
            {
                // Intervals do not fall steadily with level: level 7 waits 0.9 s after 0.8 s at
                // level 6, and levels 11 to 15 widen the gap again from 0.75 s up to 1.3 s.
                Timebetweenwaves = 0.9f;
                PowerupTimebetweenwaves = 8f;
                Debug.Log("block spawn level <= 7");
            }
            else if (_gameControllers.DifficultyLevel <= 8)
            {
                Timebetweenwaves = 0.75f;
                PowerupTimebetweenwaves = 8f;
                Debug.Log("block spawn level <= 8");
            }
            else if (_gameControllers.DifficultyLevel <= 9)
            {
                Timebetweenwaves = 0.65f;
                PowerupTimebetweenwaves = 7.2f;
                Debug.Log("block spawn level <= 9");
            }
            else if (_gameControllers.DifficultyLevel <= 10)
            { 
                Timebetweenwaves = 0.6f; 
                PowerupTimebetweenwaves = 7.7f;
                Debug.Log("block spawn level <= 10");
            }

            else if (_gameControllers.DifficultyLevel <= 11)
            {
                Timebetweenwaves = 0.75f;
                PowerupTimebetweenwaves = 8.5f;
                Debug.Log("block spawn level <= 11");
            }
            else if (_gameControllers.DifficultyLevel <= 12)
            {
               
                Timebetweenwaves = 0.9f;
                PowerupTimebetweenwaves = 8f;
                Debug.Log("block spawn level <= 12");
            }
            else if (_gameControllers.DifficultyLevel <= 13)
            {
                Timebetweenwaves = 1.1f;
                PowerupTimebetweenwaves = 7.6f;
                Debug.Log("block spawn level <= 13");
            }
            else if (_gameControllers.DifficultyLevel <= 14)
            {
                Timebetweenwaves = 1.2f;
                PowerupTimebetweenwaves = 8.3f;
                Debug.Log("block spawn level <= 14");
            }
            else if (_gameControllers.DifficultyLevel <= 15)
            {
                Timebetweenwaves = 1.3f;
                PowerupTimebetweenwaves = 7.4f;
                Debug.Log("block spawn level <= 15");
            }
            else if (_gameControllers.DifficultyLevel <= 16)
            {
                Timebetweenwaves = 1f;
                PowerupTimebetweenwaves = 7.2f;
                Debug.Log("block spawn level <= 16");
            }
            else if (_gameControllers.DifficultyLevel <= 17)
            {
                Timebetweenwaves = 0.9f;
                PowerupTimebetweenwaves = 8f;
                Debug.Log("block spawn level <= 17");
            }
            else if (_gameControllers.DifficultyLevel <= 18)
            {
                Timebetweenwaves = 0.8f;
                PowerupTimebetweenwaves = 7.9f;
                Debug.Log("block spawn level <= 18");
            }
            else if (_gameControllers.DifficultyLevel <= 19)
            { 
                Timebetweenwaves = 1.4f;
                PowerupTimebetweenwaves = 7.6f;
                Debug.Log("block spawn level <= 19");
            }
            else if (_gameControllers.DifficultyLevel <= 20)
            {
                Timebetweenwaves = 1.15f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 20");
            }
            //SPAWNING BLOCKS AND POWER ANS GWAP
            if (Time.time >= timeToSpawn)
            { 
                SpawnBlocks();
                // The interval chosen above is read only here. After a level change, the wave
                // already scheduled keeps its old spacing, and only the one after it uses the new
                // interval.
                timeToSpawn = Time.time + Timebetweenwaves;
                Debug.Log("block spawns");
            }
            if (Time.time >= PoweruptimeToSpawn)
            {
               
                SpawnPowerUps();
                PoweruptimeToSpawn = Time.time + PowerupTimebetweenwaves;
                Debug.Log("power up spawns");
            }

            // The Lockets and UltimateLocket timers in Easy behave as in the MiniGwap branches;
            // only the two intervals above depend on the level.
            if (Time.time >= GwaptimeToSpawn)
            {
                SpawnGwap();
                GwaptimeToSpawn = Random.Range(GwapMinTime, GwapMaxTime);
                GwapTimebetweenwaves = Random.Range(GwapMin, GwapMax);
                GwaptimeToSpawn = Time.time + GwapTimebetweenwaves;
                Debug.Log("gwap spawn random");

            }
            if (Time.time >= UltimateGwaptimeToSpawn)
            {
                UltimateGwaptimeToSpawn = Random.Range(UltimateGwapMin, UltimateGwapMax);
                SpawnUltimateGwap();
                UltimateGwaptimeToSpawn = Time.time + ultimateGwapTimebetweenwaves;
            }
        }
        //HARD SPAWN
         if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Hard"))
         {

            // Same first-match ladder as Easy, but with bounds up to 30, and at every level from 1
            // to 20 the block interval is shorter than Easy's: level 19 gets 0.65 s against 1.4 s.
            // A level above 30 keeps the values from earlier frames.
            if (_gameControllers.DifficultyLevel <= 1)
            {
                Timebetweenwaves = 1.25f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level 3");

            }
             else if (_gameControllers.DifficultyLevel <= 2)
            { 
                // As in Easy, level 2 leaves PowerupTimebetweenwaves unchanged from its earlier
                // value.
                Timebetweenwaves = 1f;
                    Debug.Log("block spawn level <= 2");

            }
            else if (_gameControllers.DifficultyLevel <= 3)
            {
                Timebetweenwaves = 0.8f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 3");
            }
            else if (_gameControllers.DifficultyLevel <= 4)
            {
                Timebetweenwaves = 0.7f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 8");

            }
            else if (_gameControllers.DifficultyLevel <= 5)
            {
                Timebetweenwaves = 0.6f;
                PowerupTimebetweenwaves = 7.5f;
                Debug.Log("block spawn level <= 5");
            }
            else if (_gameControllers.DifficultyLevel <= 6)
            {
                Timebetweenwaves = 0.5f;
                PowerupTimebetweenwaves = 7.4f;
                Debug.Log("block spawn level <= 6");

            }
            else if (_gameControllers.DifficultyLevel <= 7)
            {
                Timebetweenwaves = 0.45f;
                PowerupTimebetweenwaves = 7.5f;
                Debug.Log("block spawn level <= 7");
            }
            else if (_gameControllers.DifficultyLevel <= 8)
            {
                Timebetweenwaves = 0.4f;
                PowerupTimebetweenwaves = 7.2f;
                Debug.Log("block spawn level <= 8");
            }
            else if (_gameControllers.DifficultyLevel <= 9)
            {
                Timebetweenwaves = 0.5f;
                PowerupTimebetweenwaves = 7.2f;
                Debug.Log("block spawn level <= 9");
            }
            else if (_gameControllers.DifficultyLevel <= 10)
            {
                Timebetweenwaves = 0.35f;
                PowerupTimebetweenwaves = 7.7f;
                Debug.Log("block spawn level <= 10");
            }

            else if (_gameControllers.DifficultyLevel <= 11)
            {
                Timebetweenwaves = 0.5f;
                PowerupTimebetweenwaves = 8.5f;
                Debug.Log("block spawn level <= 11");
            }
            else if (_gameControllers.DifficultyLevel <= 12)
            {

                Timebetweenwaves = 0.55f;
                PowerupTimebetweenwaves = 8f;
                Debug.Log("block spawn level <= 12");
            }
            else if (_gameControllers.DifficultyLevel <= 13)
            { 
                Timebetweenwaves = 0.6f; 
                PowerupTimebetweenwaves = 7.6f;
                Debug.Log("block spawn level <= 13");
            }
            else if (_gameControllers.DifficultyLevel <= 14)
            {  
                Timebetweenwaves = 0.65f; 
                PowerupTimebetweenwaves = 8f;
                Debug.Log("block spawn level <= 14"); 
            }
            else if (_gameControllers.DifficultyLevel <= 15)
            {
                Timebetweenwaves = 0.7f;
                PowerupTimebetweenwaves = 7.4f;
                Debug.Log("block spawn level <= 15");
            }
            else if (_gameControllers.DifficultyLevel <= 16)
            {
                Timebetweenwaves = 0.6f;
                PowerupTimebetweenwaves = 7.2f;
                Debug.Log("block spawn level <= 16");
            }
            else if (_gameControllers.DifficultyLevel <= 17)
            {
                Timebetweenwaves = 0.55f;
                PowerupTimebetweenwaves = 8f;
                Debug.Log("block spawn level <= 17");
            }
            else if (_gameControllers.DifficultyLevel <= 18)
            {
                Timebetweenwaves = 0.5f;
                PowerupTimebetweenwaves = 7.9f;
                Debug.Log("block spawn level <= 18");
            }
            else if (_gameControllers.DifficultyLevel <= 19)
            { 
                Timebetweenwaves = 0.65f; 
                PowerupTimebetweenwaves = 7.6f;
                Debug.Log("block spawn level <= 19");
            }
            else if (_gameControllers.DifficultyLevel <= 20)
            { Timebetweenwaves = 0.7f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 20");
            }

            else if (_gameControllers.DifficultyLevel <= 21)
            {
                Timebetweenwaves = 0.55f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 21");
            }
            else if (_gameControllers.DifficultyLevel <= 22)
            {

                Timebetweenwaves = 0.48f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 22");
            }
            else if (_gameControllers.DifficultyLevel <= 23)
            {
                Timebetweenwaves = 0.45f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 23");
            }
            else if (_gameControllers.DifficultyLevel <= 24)
            {
                // Level 24 jumps back to 1.1 s after 0.45 s at level 23, then the gap shrinks
                // again to 0.3 s by level 30.
                Timebetweenwaves = 1.1f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 24");
            }
            else if (_gameControllers.DifficultyLevel <= 25)
            {
                Timebetweenwaves = 1f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 25");
            }
            else if (_gameControllers.DifficultyLevel <= 26)
            {
                Timebetweenwaves = 0.9f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 26");
            }
            else if (_gameControllers.DifficultyLevel <= 27)
            { 
                Timebetweenwaves = 0.8f; 
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 27");
            }
            else if (_gameControllers.DifficultyLevel <= 28)
            {
                Timebetweenwaves = 0.5f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 28"); 
            }
            else if (_gameControllers.DifficultyLevel <= 29)
            {
                Timebetweenwaves = 0.4f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 29");
            }
            else if (_gameControllers.DifficultyLevel <= 30)
            {
                // At 0.3 s, level 30 has the shortest block interval set anywhere in Update.
                Timebetweenwaves = 0.3f;
                PowerupTimebetweenwaves = 7.3f;
                Debug.Log("block spawn level <= 30");
            }
            //BLOCKS AND SPAWN IN HARD
            if (Time.time >= timeToSpawn)
             { 
                // Hard uses the same due-time checks as Easy, and SpawnBlocks has tiers up to
                // level 30, matching the top of this ladder.
                SpawnBlocks();
                timeToSpawn = Time.time + Timebetweenwaves;
                Debug.Log("block spawns");
            }
            if(Time.time >= PoweruptimeToSpawn)
            {
                SpawnPowerUps();
                PoweruptimeToSpawn = Time.time + PowerupTimebetweenwaves;
                Debug.Log("power up spawns");
            }
                if (Time.time >= GwaptimeToSpawn)
                {
                    SpawnGwap();
                GwaptimeToSpawn = Random.Range(GwapMinTime, GwapMaxTime);
                    GwapTimebetweenwaves = Random.Range(GwapMin, GwapMax);
                    GwaptimeToSpawn = Time.time + GwapTimebetweenwaves;
                Debug.Log("gwap spawn random");

            }
            if (Time.time >= UltimateGwaptimeToSpawn)
            {
                // Here SpawnUltimateGwap runs before the due time is rescheduled, which leaves the
                // same next due time as in the other branches.
                SpawnUltimateGwap();
                UltimateGwaptimeToSpawn = Random.Range(UltimateGwapMin, UltimateGwapMax);
                UltimateGwaptimeToSpawn = Time.time + ultimateGwapTimebetweenwaves;
            }
        }
        
    }

    /// <summary>
    /// Places one wave of pooled blocks at all but one point of a spawn-point array, leaving a
    /// single random gap. The MiniGwap3 and MiniGwap2 cases come first, then the DifficultyLevel
    /// tiers in rising order, and each case returns, so one array and one pool key are used per
    /// call.
    /// </summary>
    void SpawnBlocks()
    {
      
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
        {
            // Integer Random.Range excludes the upper bound, so randompoint is an index from 0 to
            // Length-1. With 5 points and randompoint 2, blocks go to 0, 1, 3 and 4; with one
            // point, the only index is the gap and nothing spawns, and an empty array spawns
            // nothing.
            int randompoint = Random.Range(0, SpawnPoints2.Length);

            for (int i = 0; i < SpawnPoints2.Length; i++)
            {
                if (randompoint != i)
                {

                   
                    GameObject obj = ObjectPoolManager.PullObject("BlockLevel3");  
                    // The pulled object is moved onto the spawn point after it leaves the pool, so
                    // its earlier position does not matter.
                    obj.transform.position = SpawnPoints2[i].position;
                }
            }
            Debug.Log("Spawn level 4 blocks- minigwap3");
            // Returning here keeps MiniGwap3 from also running the DifficultyLevel tiers below and
            // spawning a second wave.
            return;
        }
        //SPAWN AT THE SPECIAL SECTION
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
        {
            { 
                // The extra braces only scope this block; the return at its end keeps MiniGwap2
                // off the tiers below.
                int randompoint =Random.Range(0, SpawnPoints1.Length);
            
                for (int i = 0; i < SpawnPoints1.Length; i++)
                {

                    if (randompoint != i)
                    {
                          GameObject obj = ObjectPoolManager.PullObject("BlockLevel2");
                          obj.transform.position = SpawnPoints1[i].position;
                        Debug.Log("spawn level 2 blocks");
                    }

                }
                return;
            }


        }

        //SPAWN IN THE NORMAL SECTIONS
        if (_gameControllers.DifficultyLevel <= 4)
        {
            //GETTING RANDOM NUMBERS
            int randompoint = Random.Range(0, SpawnPoints.Length);

            // Tier for DifficultyLevel 4 or less, including 0 or negative values: SpawnPoints with
            // BlockLevel1.
            for (int i = 0; i < SpawnPoints.Length; i++)
            {
                if (randompoint != i)
                {
                 
                        GameObject obj = ObjectPoolManager.PullObject("BlockLevel1");
                    
                    obj.transform.position = SpawnPoints[i].position;
                    Debug.Log("spawn level 1 blocks");
                }
            }

            return;
        }
        
        //GO2
        if (_gameControllers.DifficultyLevel <= 9)
        {
            // Levels 5 to 9: SpawnPoints1 with BlockLevel2.
            int randompoint = Random.Range(0, SpawnPoints1.Length);

            for (int i = 0; i < SpawnPoints1.Length; i++)
            {
                if (randompoint != i)
                {

                   
                        GameObject obj = ObjectPoolManager.PullObject("BlockLevel2");
                    
                    obj.transform.position = SpawnPoints1[i].position;
                    Debug.Log("spawn level 2 blocks");
                }
            }
            return;

        }
        
        //GO3
        if (_gameControllers.DifficultyLevel <= 12)
        {
            // Levels 10 to 12: SpawnPoints2 with BlockLevel3.
            int randompoint = Random.Range(0, SpawnPoints2.Length);

            for (int i = 0; i < SpawnPoints2.Length; i++)
            {
                if (randompoint != i)
                {

                   
                        GameObject obj = ObjectPoolManager.PullObject("BlockLevel3");  
                      obj.transform.position = SpawnPoints2[i].position;
                    Debug.Log("spawn level 3 blocks");
                }
            }
            return;
        }

        if (_gameControllers.DifficultyLevel <= 15)
        {
            // Levels 13 to 15 reuse SpawnPoints2 but pull BlockLevel3v2.
            int randompoint = Random.Range(0, SpawnPoints2.Length);

            for (int i = 0; i < SpawnPoints2.Length; i++)
            {
                if (randompoint != i)
                {
                   
                        GameObject obj = ObjectPoolManager.PullObject("BlockLevel3v2");

                    obj.transform.position = SpawnPoints2[i].position;
                    Debug.Log("spawn level 3 blocks");
                }
            }
            return;
        }
        //GO4
        if (_gameControllers.DifficultyLevel <= 20)
        {
            // Levels 16 to 20: SpawnPoints3 with BlockLevel4.
            int randompoint = Random.Range(0, SpawnPoints3.Length);

            for (int i = 0; i < SpawnPoints3.Length; i++)
            {
                if (randompoint != i)
                {

                   
                        GameObject obj = ObjectPoolManager.PullObject("BlockLevel4");
                     
                    obj.transform.position = SpawnPoints3[i].position;
                    Debug.Log("spawn level 4 blocks");
                }
            }
            return;
        }

        //GO5
        if (_gameControllers.DifficultyLevel <= 24)
        {
            // Levels 21 to 24: SpawnPoints4 with BlockLevel5.
            int randompoint = Random.Range(0, SpawnPoints4.Length);

            for (int i = 0; i < SpawnPoints4.Length; i++)
            {
                if (randompoint != i)
                {
                  
                        GameObject obj = ObjectPoolManager.PullObject("BlockLevel5");
                    
                    obj.transform.position = SpawnPoints4[i].position;
                    Debug.Log("spawn level 5 blocks");
                }
            }
            return;
        }
        //GO6
        if (_gameControllers.DifficultyLevel <= 30)
        {
            // Levels 25 to 30: SpawnPoints5 with BlockLevel6. Above 30, no tier matches and the
            // call spawns nothing.
            int randompoint = Random.Range(0, SpawnPoints5.Length);

            for (int i = 0; i < SpawnPoints5.Length; i++)
            {
                if (randompoint != i)
                {
                  
                        GameObject obj = ObjectPoolManager.PullObject("BlockLevel6");
                    
                    obj.transform.position = SpawnPoints5[i].position;
                    Debug.Log("spawn level 6 blocks");
                }
            }
        }

    }
   
    /// <summary>
    /// Places one pooled power-up at a random point of a spawn-point array chosen first by scene,
    /// then by DifficultyLevel. The loop visits each index but acts only where i equals
    /// randompoint, so at most one object is pulled per call, and an empty array pulls none.
    /// </summary>
    public void SpawnPowerUps()
    {
       
        //SPAWN AT THE SPECIAL SECTION
       if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
        {
            {
                // MiniGwap3 places a Blockbreaker at a point of SpawnPoints, the lowest-tier
                // array, and returns before the difficulty tiers.
                int randompoint = Random.Range(0, SpawnPoints.Length);
                for (int i = 0; i < SpawnPoints.Length; i++)
                {

                    if (randompoint == i)
                    {
                        
                            GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");

                            obj.transform.position = SpawnPoints[i].position;

                            Debug.Log(" power up spawn <= 3 ");
                            return;
                        
                    }


                }
                return;
            }
        }

        //SPAWN AT THE SPECIAL SECTION
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
        {
            {
                // MiniGwap2 places a GunBlockBreaker at a SpawnPoints1 point; the return after the
                // loop keeps the tiers below from adding a second power-up.
                int randompoint =Random.Range(0, SpawnPoints1.Length);

                for (int i = 0; i < SpawnPoints1.Length; i++)
                {

                    if (randompoint == i)
                    {
                            
                                GameObject obj = ObjectPoolManager.PullObject("GunBlockBreaker");

                                obj.transform.position = SpawnPoints1[i].position;
                                Debug.Log(" minime level2 power up spawn ");

                    }

                }
                return;
            }


        }

        //SPAWN IN THE NORMAL SECTIONS
        if (_gameControllers.DifficultyLevel <= 4)
        {
            //GETTING RANDOM NUMBERS
            int randompoint =Random.Range(0, SpawnPoints.Length); 

            // Tier for DifficultyLevel 4 or less, using SpawnPoints.
            for (int i = 0; i < SpawnPoints.Length; i++)
            {

                if (randompoint == i)
                {
                   //GIVING POWERUP LEVEL LOGIC DEPENDING ON WHAT LEVEL THE USER ACHIVED
                        if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
                        {
                        // Threshold chain: the first of MiniMeLevel, GunMeLevel, BigMeLevel and
                        // BlockBreakerLevel that DifficultyLevel does not exceed picks the pool
                        // key, and each match returns at once. With MiniMeLevel 2, GunMeLevel 5
                        // and DifficultyLevel 4, Minime is skipped and Gunme is placed. When no
                        // threshold is met, the else branch still places a Blockbreaker, so one
                        // power-up appears either way.
                        GameObject obj = ObjectPoolManager.PullObject("Minime");
                        obj.transform.position = SpawnPoints[i].position;
                            return;
                    }
                     if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Gunme");
                        obj.transform.position = SpawnPoints[i].position;
                            return;
                    }

                        if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
                        {
                        GameObject obj = ObjectPoolManager.PullObject("Bigme");
                        obj.transform.position = SpawnPoints[i].position;
                            return;
                    }

                    if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");
                        obj.transform.position = SpawnPoints[i].position;
                            return;
                    }
                    else
                    {
                            
                                // Reached when DifficultyLevel is above every threshold; it pulls
                                // the same Blockbreaker key as the last threshold, so only the log
                                // line differs.
                                GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");

                                obj.transform.position = SpawnPoints[i].position;

                            Debug.Log(" power up spawn <= 3 ");
                    } 
                    
                }


            }
            return;
        }

        //GO2

        if (_gameControllers.DifficultyLevel <= 7)
        {
            // Levels 5 to 7 use SpawnPoints1. These tiers differ from those in SpawnBlocks: at
            // level 8 the block wave uses SpawnPoints1, while the power-up goes to SpawnPoints2.
            int randompoint = Random.Range(0, SpawnPoints1.Length);

            for (int i = 0; i < SpawnPoints1.Length; i++)
            {

                if (randompoint == i)
                {
                    //GIVING POWERUP LEVEL LOGIC DEPENDING ON WHAT LEVEL THE USER ACHIVED
                    if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
                    {
                   // Same threshold chain as the first tier, with positions taken from
                   // SpawnPoints1.
                   GameObject obj = ObjectPoolManager.PullObject("Minime");
                        obj.transform.position = SpawnPoints1[i].position;
                            return;
                    }
                    if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
                    {
                            GameObject obj = ObjectPoolManager.PullObject("Gunme");
                        obj.transform.position = SpawnPoints1[i].position;
                            return;
                    }

                    if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Bigme");
                        obj.transform.position = SpawnPoints1[i].position;
                            return;
                    }

                    if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");
                        obj.transform.position = SpawnPoints1[i].position;
                            return;
                    }
                    else
                    {
                            
                                GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");

                                obj.transform.position = SpawnPoints1[i].position;

                                Debug.Log(" power up spawn <= 5 ");
                    }
                    
                }


            }
            return;

        }


        //GO3
        if (_gameControllers.DifficultyLevel <= 14)
        {
            // Levels 8 to 14 use SpawnPoints2, with the same threshold chain.
            int randompoint = Random.Range(0, SpawnPoints2.Length);

            for (int i = 0; i < SpawnPoints2.Length; i++)
            {

                if (randompoint == i)
                {
                    //GIVING POWERUP LEVEL LOGIC DEPENDING ON WHAT LEVEL THE USER ACHIVED
                    if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Minime");
                        obj.transform.position = SpawnPoints2[i].position;
                            return;
                    }
                    if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Gunme");
                        obj.transform.position = SpawnPoints2[i].position;
                            return;
                    }

                    if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Bigme");
                        obj.transform.position = SpawnPoints2[i].position;
                            return;
                    }

                    if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");
                        obj.transform.position = SpawnPoints2[i].position;
                            return;
                    }
                    else
                    {
                            GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");

                                obj.transform.position = SpawnPoints2[i].position;

                                Debug.Log(" power up spawn <= 11");
                    }

                }


            }
            return;
        }
        //GO4
        if (_gameControllers.DifficultyLevel <= 19)
        {
            // Levels 15 to 19 use SpawnPoints3.
            int randompoint = Random.Range(0, SpawnPoints3.Length);

            for (int i = 0; i < SpawnPoints3.Length; i++)
            {

                if (randompoint == i)
                {
                    //GIVING POWERUP LEVEL LOGIC DEPENDING ON WHAT LEVEL THE USER ACHIVED
                    if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Minime");
                        obj.transform.position = SpawnPoints3[i].position;
                            return;
                    }
                    if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Gunme");
                        obj.transform.position = SpawnPoints3[i].position;
                            return;
                    }

                    if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Bigme");
                        obj.transform.position = SpawnPoints3[i].position;
                            return;
                    }

                    if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");
                        obj.transform.position = SpawnPoints3[i].position;
                            return;
                    }
                    else
                    {

                        GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");

                        obj.transform.position = SpawnPoints3[i].position;

                        Debug.Log(" power up spawn <= 17 ");
                    }

                }


            }
            return;
        }

        if (_gameControllers.DifficultyLevel <= 24)
        {
            // Levels 20 to 24 use SpawnPoints4.
            int randompoint = Random.Range(0, SpawnPoints4.Length);

            for (int i = 0; i < SpawnPoints4.Length; i++)
            {

                if (randompoint == i)
                {
                    //GIVING POWERUP LEVEL LOGIC DEPENDING ON WHAT LEVEL THE USER ACHIVED
                    if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Minime");
                        obj.transform.position = SpawnPoints4[i].position;
                            return;
                    }
                    if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Gunme");
                        obj.transform.position = SpawnPoints4[i].position;
                            return;
                    }

                    if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Bigme");
                        obj.transform.position = SpawnPoints4[i].position;
                            return;
                    }

                    if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");
                        obj.transform.position = SpawnPoints4[i].position;
                            return;
                    }
                    else
                    {

                        GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");

                        obj.transform.position = SpawnPoints4[i].position;

                        Debug.Log(" power up spawn <= 25 ");
                    }

                }


            }
            return;
        }
        if (_gameControllers.DifficultyLevel <= 30)
        {
            // Levels 25 to 30 use SpawnPoints5; above 30, no tier matches and no power-up spawns.
            int randompoint = Random.Range(0, SpawnPoints5.Length);

            for (int i = 0; i < SpawnPoints5.Length; i++)
            {

                if (randompoint == i)
                {
                    //GIVING POWERUP LEVEL LOGIC DEPENDING ON WHAT LEVEL THE USER ACHIVED
                    if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Minime");
                        obj.transform.position = SpawnPoints5[i].position;
                            return;
                    }
                     if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Gunme");
                        obj.transform.position = SpawnPoints5[i].position;
                            return;
                    }

                    if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Bigme");
                        obj.transform.position = SpawnPoints5[i].position;
                            return;
                    }

                    if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
                    {
                        GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");
                        obj.transform.position = SpawnPoints5[i].position;
                            return;
                    }
                    else
                    {

                        GameObject obj = ObjectPoolManager.PullObject("Blockbreaker");

                        obj.transform.position = SpawnPoints5[i].position;

                        Debug.Log(" power up spawn <= 26 ");
                    }

                }


            }
        }
    }
    /// <summary>
    /// Places one pooled Lockets object at a random point of the array for the current
    /// DifficultyLevel, with no scene cases, so the MiniGwap scenes also go by difficulty. Its tier
    /// bounds (4, 7, 12, 18, 25 and 30) differ from those for blocks and power-ups, and above 30
    /// nothing spawns.
    /// </summary>
    public void SpawnGwap()
    {
        //GO1
        if (_gameControllers.DifficultyLevel <= 4)
        {
            // At most one Lockets object per call, at the index where i equals randompoint; an
            // empty array spawns none.
            int randompoint = Random.Range(0, SpawnPoints.Length);

            for (int i = 0; i < SpawnPoints.Length; i++)
            {

                if (randompoint == i)
                {

                   GameObject obj = ObjectPoolManager.PullObject("Lockets");
                    obj.transform.position = SpawnPoints[i].position;
                    Debug.Log("spawn level 1 blocks");
                }


            }
            return;
        }
        else if (_gameControllers.DifficultyLevel <= 7)
        {
            // Levels 5 to 7: SpawnPoints1.
            int randompoint = Random.Range(0, SpawnPoints1.Length);

            for (int i = 0; i < SpawnPoints1.Length; i++)
            {

                if (randompoint == i)
                {

                   GameObject obj = ObjectPoolManager.PullObject("Lockets");
                    obj.transform.position = SpawnPoints1[i].position;
                    Debug.Log("spawn level 2 gwap");

                }
            }
            return;
        }

            //GO3
         else if (_gameControllers.DifficultyLevel <= 12)
        {
            // Levels 8 to 12: SpawnPoints2.
            int randompoint = Random.Range(0, SpawnPoints2.Length);

            for (int i = 0; i < SpawnPoints2.Length; i++)
            {

                if (randompoint == i)
                {

                   GameObject obj = ObjectPoolManager.PullObject("Lockets");
                    obj.transform.position = SpawnPoints2[i].position;
                    Debug.Log("spawn level 3 gwap");
                }


            }
            return;
        }
        //GO4
        else if (_gameControllers.DifficultyLevel <= 18)
        {
            // Levels 13 to 18: SpawnPoints3.
            int randompoint = Random.Range(0, SpawnPoints3.Length);

            for (int i = 0; i < SpawnPoints3.Length; i++)
            {

                if (randompoint == i)
                {

                    GameObject obj = ObjectPoolManager.PullObject("Lockets");
                    obj.transform.position = SpawnPoints3[i].position;
                    Debug.Log("spawn level 3 gwap");
                }


            }
            return;
        }

        else if (_gameControllers.DifficultyLevel <= 25)
        {
            // Levels 19 to 25: SpawnPoints4.
            int randompoint = Random.Range(0, SpawnPoints4.Length);

            for (int i = 0; i < SpawnPoints4.Length; i++)
            {

                if (randompoint == i)
                {

                    GameObject obj = ObjectPoolManager.PullObject("Lockets");
                    obj.transform.position = SpawnPoints4[i].position;
                    Debug.Log("spawn level 5 gwap");
                }


            }
            return;
        }
        else if (_gameControllers.DifficultyLevel <= 30)
        {
            // Levels 26 to 30: SpawnPoints5.
            int randompoint = Random.Range(0, SpawnPoints5.Length);

            for (int i = 0; i < SpawnPoints5.Length; i++)
            {

                if (randompoint == i)
                {

                    GameObject obj = ObjectPoolManager.PullObject("Lockets");
                    obj.transform.position = SpawnPoints5[i].position;
                    Debug.Log("spawn level 6 gwaps");
                }


            }
        }
    }
    /// <summary>
    /// Places one UltimateLocket at a random SpawnPoints point, only while DifficultyLevel is 4 or
    /// less; at higher levels the call does nothing.
    /// </summary>
    public void SpawnUltimateGwap()
    {
        if (_gameControllers.DifficultyLevel <= 4)
        {
            int randompoint = Random.Range(0, SpawnPoints.Length);

            for (int i = 0; i < SpawnPoints.Length; i++)
            {

                if (randompoint == i)
                {
                    GameObject obj = ObjectPoolManager.PullObject("UltimateLocket");
                    obj.transform.position = SpawnPoints[i].position;
                    Debug.Log("spawnultimate");
                }
                
            }
        }
    }

            /// <summary>
            /// Forwards to GravityScaleIncrease on the Block found in Start, so it needs a Block to
            /// have existed when Start ran, or the call on a null _block throws.
            /// </summary>
            private void Blockscale()
    {
        _block.GravityScaleIncrease();
        Debug.Log("block increase");
    }
    public void SpawnTimeIncrease()
    {
        // Moves the next block wave 0.005 s earlier: a due time of 12.0 becomes 11.995. Each spawn
        // sets timeToSpawn afresh from Time.time, so the shift lasts only until the next wave
        // unless this is called again.
        timeToSpawn -= 0.005f;
    }
    
    public void SpawnTimeBetweenWavesIncrease()
    {
        // Acts only when DifficultyLevel is exactly 2, setting a 3.45 s block interval. Update
        // assigns Timebetweenwaves at the start of each handled scene branch before it schedules a
        // wave, so in those scenes Update's value decides the spacing.
        if (_gameControllers.DifficultyLevel == 2) 
        {
            Timebetweenwaves = 3.45f;
            Debug.Log("Timebetweenwaves = 3.45f");
        }
    }
}
