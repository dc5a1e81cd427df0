/*
 * Runs the player object. Start reads saved upgrade levels, mode durations, fire rate and the
 * chosen skin from PlayerPrefs. FixedUpdate moves the Rigidbody2D inside clamped bounds each
 * physics step, and Update fires pooled bolts while the gun mode is on. On a block collision the
 * code decides whether the game ends, scores or counts a broken block. Each pickup method sets a
 * mode flag, hides the default look and skins, shows the sprite for its upgrade level and starts a
 * coroutine that waits the saved duration, clears the flag and restores the look. Upgrades raise a
 * level up to 5 and add one second, and ChangeIcon and MainPlayerActivate keep PlayerIconAmount
 * and "ActivePlayer" in step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;
/// <summary>
/// Needs a Renderer and a Rigidbody2D on the same object, and scene objects named "GameController"
/// and "Shop". The inspector arrays must be long enough for the indices used: nine PlayerIcons,
/// five sprites per mode, four Powerupboarders, two Player entries and one shotspawn.
/// </summary>
public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Points passed to GameManager.AddScore when a block is hit while BlockBreakerDestroy is on
    /// outside MiniGwap2, or while the game manager's BlockBreaker flag is true.
    /// </summary>
    public int scorevalue;
    
    /// <summary>
    /// Movement bounds used in FixedUpdate: x is held in [-MapWidth, MapWidth] and y in
    /// [-MinLength, MaxLength], so MinLength is a positive distance below zero; left at 0 they pin
    /// the player to the origin. powerupHit counts collisions with objects tagged "PowerUp" and is
    /// only ever incremented.
    /// </summary>
    public float MapWidth = 0.0f; public float MaxLength = 0.0f; public float MinLength = 0.0f; private float powerupHit = 0.0f;
    /// <summary>
    /// Movement rate in world units per second; FixedUpdate scales it by the step time.
    /// </summary>
    public float speed = 10.0f; 
    //shooting mechanic
    public float FireRate = 0.0f; public float nextFire = 0.0f; public GameObject[] Player; public Transform[]shotspawn; public GameObject[] MiniMeSprites; 
    //trackers of spawning stuff
    public GameObject[] BigMeSprites; public GameObject[] BlockBreakSprites; public GameObject[] GunMeSprites; 
    /// <summary>
    /// Powerupboarders is indexed by mode: 0 mini, 1 big, 2 gun, 3 block breaker; each pickup turns
    /// its entry on and its coroutine turns it off. GunOn is the flag Update polls to fire.
    /// </summary>
    public GameObject[] Powerupboarders; public bool ShieldOn; public bool GunOn; 
    /// <summary>
    /// rend is the Renderer on this object, taken in Start; pickups hide it, the coroutines and
    /// MainPlayerActivate show it again, and ChangeIcon hides it when a skin is worn.
    /// </summary>
    public bool MiniMe; public bool BigMe; public bool SlowMoOn; public bool BlockBreakerDestroy;  public Renderer rend; public Renderer BigMeTimer; 
    /// <summary>
    /// Switched together with rend for the mini, big and gun modes and for skins; the block breaker
    /// mode never touches it.
    /// </summary>
    public Collider2D MainPlayer;
    // powerup timer and upgrades 
    public float MiniMeSec = 0.0f; public float BigMeSec = 0.0f; public float GunOnSec = 0.0f; public float BlockBreackerSec = 0.0f; public float forceApplied = 0.0f;
    /// <summary>
    /// Upgrade levels from 1 to 5; each pickup compares its level with == to pick sprite index
    /// level - 1, so for any other value no sprite branch runs.
    /// </summary>
    public float _minimeupgrade = 1.0f; public float _bigmeupgrade = 1.0f; public float _gunmeupgrade = 1.0f; public float _blockbreakupgrade = 1.0f;
    //player icons 
    public GameObject[] PlayerIcons; public float PlayerIconAmount = 0.0f; public float MiniMeupgrades = 0.0f; 
    /// <summary>
    /// Read in Start and moved in FixedUpdate, so it must exist before the first physics step.
    /// </summary>
    Rigidbody2D rb;
    /// <summary>
    /// Found by name in Start, which replaces any inspector value; supplies the _SFX sounds,
    /// AddScore, EndGame, BlocksDestroyed and the BlockBreaker flag.
    /// </summary>
    public GameManager _gameController;
    /// <summary>
    /// Found by name in Start; ChangeIcon calls its IconNHasbeenBought methods.
    /// </summary>
    Shop _shopscript;
    /// <summary>
    /// Compared with &lt;= 1 in ChangeIcon to choose which IconNHasbeenBought call the shop gets.
    /// </summary>
    public float Icon1 = 0.0f; public float Icon2 = 0.0f; public float Icon3 = 0.0f; public float Icon4 = 0.0f; public float Icon5 = 0.0f; 
    public float Icon6 = 0.0f; public float Icon7 = 0.0f; public float Icon8 = 0.0f; public float Icon9 = 0.0f;
    /// <summary>
    /// Skin choices loaded in ChangeIcon from the "Icon1" to "Icon9" keys, where a stored int 1
    /// means worn.
    /// </summary>
    public bool _Icon1; public bool _Icon2; public bool _Icon3; public bool _Icon4; public bool _Icon5; public bool _Icon6; 
    public bool _Icon7; public bool _Icon8; public bool _Icon9; 
    public bool _icon1; public bool _icon2; public bool _icon3; public bool _icon4; public bool _icon5; public bool _icon6; 
    public bool _icon7; public bool _icon8; public bool _icon9;

// Start is called before the first frame update
    void Start()
    {
        // Must find a Renderer, since the next line and every look change dereference rend.
        rend = GetComponent<Renderer>();
        
        rend.enabled = true;
        // Each new instance starts with every mode off, so Update fires nothing and a block hit is
        // fatal unless the game manager's BlockBreaker flag says otherwise.
        ShieldOn = false;
        GunOn = false;
        MiniMe = false;
        BigMe = false;
        SlowMoOn = false;
        BlockBreakerDestroy = false;
       
        // GameObject.Find returns null when no active object has that name, so both lookups need
        // the named objects in the scene or GetComponent throws.
        _gameController = GameObject.Find("GameController").GetComponent<GameManager>();

        _shopscript = GameObject.Find("Shop").GetComponent<Shop>();

        rb = GetComponent<Rigidbody2D>();

        //mini powerups
        _minimeupgrade = PlayerPrefs.GetFloat("Minimeupgradelevel", _minimeupgrade); 
        // Each load passes the current field as the default, so on a first run with no saved keys
        // the inspector or initializer values stay; the upgrade methods write these same keys.
        MiniMeSec = PlayerPrefs.GetFloat("MinimeupgradeSec", MiniMeSec);
        //big me power up time
        _bigmeupgrade = PlayerPrefs.GetFloat("Bigmeupgradelevel", _bigmeupgrade); 
        BigMeSec = PlayerPrefs.GetFloat("BigmeupgradeSec", BigMeSec);
        //power up time of gun shoot
        _gunmeupgrade = PlayerPrefs.GetFloat("Gunmeupgradelevel", _gunmeupgrade); 
        GunOnSec = PlayerPrefs.GetFloat("GunmeupgradeSec", GunOnSec);
        //block breaker power up time
        _blockbreakupgrade = PlayerPrefs.GetFloat("Blockbreakupgradelevel", _blockbreakupgrade); 
        BlockBreackerSec = PlayerPrefs.GetFloat("BlockbreakupgradeSec", BlockBreackerSec);
        //FireRate
         FireRate = PlayerPrefs.GetFloat("Firerate", FireRate); 

        // The next load sets PlayerIconAmount, which the powerup coroutines read to restore the
        // look: 1 to 9 for a skin, 10 after MainPlayerActivate, and the field's own value (0 by
        // its initializer) when nothing is saved.
        Debug.Log("playerprefs for player");
        //player collecting variables
        PlayerIconAmount = PlayerPrefs.GetFloat("ActivePlayer", PlayerIconAmount);
        //upgrade levels
        MiniMeupgrades = PlayerPrefs.GetFloat("MiniMeUpgradesSave", MiniMeupgrades);
        
     
        Debug.Log(" _icons bools collected on start");
//collect purchase bools
PlayerPrefs.GetFloat("Icon1Purchase", Icon1);
PlayerPrefs.GetFloat("Icon2Purchase", Icon2);
PlayerPrefs.GetFloat("Icon3Purchase", Icon3);
PlayerPrefs.GetFloat("Icon4Purchase", Icon4);
PlayerPrefs.GetFloat("Icon5Purchase", Icon5);
PlayerPrefs.GetFloat("Icon6Purchase", Icon6);
PlayerPrefs.GetFloat("Icon7Purchase", Icon7);
PlayerPrefs.GetFloat("Icon8Purchase", Icon8);
PlayerPrefs.GetFloat("Icon9Purchase", Icon9);





//change players active variables uses rend, mainplayer , 
ChangeIcon();
    }

    /// <summary>
    /// GetAxisRaw skips input smoothing, so key presses give full speed at once; the axes add
    /// without normalising, so a diagonal moves about 0.283 units per 0.02 s step instead of 0.2.
    /// </summary>
    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed step. With speed 10 and a 0.02 s
        // step, a full axis press moves 0.2 units per physics step.
        float HorizontalSpeed = Input.GetAxisRaw("Horizontal") * Time.deltaTime * speed;
        
        float VerticalSpeed = Input.GetAxisRaw("Vertical") * Time.deltaTime * speed;

        // Starts from rb.position rather than the transform, so the target matches the body's
        // physics position.
        Vector2 newPlayerPos = rb.position + Vector2.right * HorizontalSpeed + Vector2.up * VerticalSpeed;
    // Example: MapWidth 3 and a target x of 3.15 gives 3, so the body stops at the edge instead of
    // passing it.
    newPlayerPos.x = Mathf.Clamp(newPlayerPos.x, -MapWidth, MapWidth);
    // With MinLength 4 and MaxLength 5, y stays between -4 and 5.
    newPlayerPos.y = Mathf.Clamp(newPlayerPos.y, -MinLength, MaxLength);
//move the rocket
    rb.MovePosition(newPlayerPos);
    }
    
    /// <summary>
    /// Per frame: hides the player in the Menu scene, fires bolts on the FireRate timer while GunOn
    /// is set, and logs while MiniMe is set.
    /// </summary>
    void Update()
    {
               // Runs every frame in the Menu scene, so anything that re-enables rend there is
               // undone on the next frame.
               if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Menu"))
       {
          rend.enabled = false;
       }
       // At most one bolt per frame: with FireRate 0.2, a frame at Time.time 10.05 past nextFire
       // 10.0 fires and sets nextFire to 10.25. A FireRate below the frame time therefore fires
       // once per frame.
       if (Time.time > nextFire && GunOn)
       {
           nextFire = Time.time + FireRate;
           // Takes a bolt from the pool under "Bolts" and sets only its position, to the first
           // spawn point.
           var pooledObject = ObjectPoolManager.PullObject("Bolts");
           pooledObject.transform.position = shotspawn[0].position;
           Debug.Log("GunOn");
       }
        if(MiniMe)
        {
            Debug.Log("mini me is on");

            
        }
         
    }

    //large block set

    void OnCollisionEnter2D (Collision2D coll)
        {

         // The first PowerUp-tagged collision returns at once; later ones fall through, but that
         // tag matches neither Block test below, so they change nothing either.
         if (coll.gameObject.tag == "PowerUp" )
         {
         powerupHit ++; 

         if(powerupHit <= 1)
         {
         return;
         }
         }
         
         // With the player's block breaker on, a hit block gives a shake, sound 3 and an explosion
         // instead of ending the game.
         if(BlockBreakerDestroy && coll.gameObject.tag == "Block")
        {
        
          // EZCameraShake's ShakeOnce takes magnitude, roughness, fade-in and fade-out time; this
          // hit shakes harder and longer than the pickups' 1.1, 1.1, 0.1, 0.1.
          EZCameraShake.CameraShaker.Instance.ShakeOnce(1.7f, 1.4f, 0.2f, 0.2f);
          
          // Needs at least four entries in the game manager's _SFX list.
          _gameController._SFX[3].Play();
          
          // The explosion goes to the block's position; the block object itself is not changed
          // here.
          var pooledObject = ObjectPoolManager.PullObject("BlockerBreakerExplosion");
           pooledObject.transform.position = coll.gameObject.transform.position;
           

        // In MiniGwap2 a broken block adds to BlocksDestroyed and returns before AddScore, so that
        // scene counts blocks instead of scoring them.
        if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
        {
         _gameController.BlocksDestroyed ++;
            Debug.Log("no powerup- mission3");
            return;
        }

                _gameController.AddScore(scorevalue);
                Debug.Log("Force applied");
            
        }
        else if(coll.gameObject.tag == "Block")
        {
           // The player explosion is placed first, at the player's position, and then the game
           // manager's flag decides between scoring and EndGame.
           var pooledObject = ObjectPoolManager.PullObject("PlayerExplosion");
           pooledObject.transform.position = gameObject.transform.position;
            
            // When the game manager's BlockBreaker is set, the player survives: the score is added
            // and the return skips EndGame.
            if(_gameController.BlockBreaker == true)
            {
                _gameController.AddScore(scorevalue);
                return;
            }
            
           // EndGame runs after the explosion is placed, so the effect still appears as the run
           // ends.
           _gameController.EndGame();
           Debug.Log("block death");
        }

        }

    //pickups

    public void MiniMeActivated()
    {
        // The sound plays before the MiniGwap3 check, so a refused pickup is still heard.
        _gameController._SFX[0].Play();
        // Taking this mode clears the big and block breaker flags; only the flags change, and any
        // of their timers already running still finish and do their own cleanup.
        if(BigMe)
          {
          BigMe = false;
          }
          if (BlockBreakerDestroy)
          {
           BlockBreakerDestroy=false;
          }
          // In MiniGwap3 the method stops after clearing the other flags, so the pickup ends those
          // modes without starting this one.
          if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
          {
            Debug.Log("no powerup- mission3");
            return;
          }
      
        MiniMe = true;
        EZCameraShake.CameraShaker.Instance.ShakeOnce(1.1f, 1.1f, 0.1f, 0.1f);
       // Border 0 marks the mini mode until MiniMeTime turns it off.
       Powerupboarders[0].SetActive(true);
      
       var pooledObject = ObjectPoolManager.PullObject("RedPickUp");
       pooledObject.transform.position = transform.position;

       // The default look and the MainPlayer collider go off while the mini sprite shows;
       // MiniMeTime turns both back on.
       rend.enabled = false;
      MainPlayer.enabled = false;

        // Any worn skin is hidden too; the coroutine brings it back by PlayerIconAmount and
        // ChangeIcon.
        PlayerIcons[0].SetActive(false);
        PlayerIcons[1].SetActive(false);
        PlayerIcons[2].SetActive(false);
        PlayerIcons[3].SetActive(false);
        PlayerIcons[4].SetActive(false);
        PlayerIcons[5].SetActive(false);
        PlayerIcons[6].SetActive(false);
        PlayerIcons[7].SetActive(false);
        PlayerIcons[8].SetActive(false);
// sprites for upgrades 
if(_minimeupgrade == 1)
        {
        // Level N shows MiniMeSprites[N - 1] and hides the other four; level 3, for example, shows
        // index 2.
        MiniMeSprites[0].SetActive(true);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
        Debug.Log("upgrade1");
        }
        
     else if(_minimeupgrade == 2)
        {
            MiniMeSprites[1].SetActive(true);
        MiniMeSprites[0].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
         Debug.Log("upgrade2");
        }
     else if(_minimeupgrade == 3)
        {
             MiniMeSprites[2].SetActive(true);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[0].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
         Debug.Log("upgrade3");
        }
        else if(_minimeupgrade == 4)
        {
             MiniMeSprites[3].SetActive(true);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[0].SetActive(false);
        MiniMeSprites[4].SetActive(false);
         Debug.Log("upgrade4");
        }
        else if(_minimeupgrade == 5)
        {
             MiniMeSprites[4].SetActive(true);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[0].SetActive(false);
         Debug.Log("upgrade5");
        }
       
         // Each pickup starts its own timer without stopping an earlier one: with MiniMeSec 5, a
         // second pickup at 3 s still sees the mode end at 5 s, and the second timer repeats the
         // cleanup at 8 s.
         StartCoroutine(MiniMeTime());
    }
    /// <summary>
    /// Ends the mini mode after MiniMeSec and puts back the look the player had before it.
    /// </summary>
    IEnumerator MiniMeTime()
     {

        // WaitForSeconds counts scaled time, so a changed Time.timeScale stretches or shortens the
        // mode; MiniMeSec grows by 1 with each Minimeupgrades call.
        yield return new WaitForSeconds(MiniMeSec);
       var pooledObject = ObjectPoolManager.PullObject("RedPickUp");
      pooledObject.transform.position = gameObject.transform.position;
        MiniMe = false;
        EZCameraShake.CameraShaker.Instance.ShakeOnce(1.1f, 1.1f, 0.1f, 0.1f);
        Powerupboarders[0].SetActive(false);
        _gameController._SFX[0].Play();
       
       // PlayerIconAmount N from 1 to 9 shows PlayerIcons[N - 1], and 0 or 10 re-enable the
       // default look; the ifs are separate, but the values exclude each other, so at most one
       // matches.
       if (PlayerIconAmount == 1)
       {
           PlayerIcons[0].SetActive(true);
           MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 2)
       {
           PlayerIcons[1].SetActive(true);
           MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 3)
       {
           PlayerIcons[2].SetActive(true);
           MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 4)
       {
           PlayerIcons[3].SetActive(true);
           MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 5)
       {
           PlayerIcons[4].SetActive(true);
           MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 6)
       {
           PlayerIcons[5].SetActive(true);
           MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 7)
       {
           PlayerIcons[6].SetActive(true);
           MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 8)
       {
           PlayerIcons[7].SetActive(true);
           MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 9)
       {
           PlayerIcons[8].SetActive(true);
           MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
       }
       
        if (PlayerIconAmount == 0)
        {
       
            rend.enabled = true;
           MainPlayer.enabled = true;
           MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
        }
        if (PlayerIconAmount == 10)
        {
        
            rend.enabled = true;
          MainPlayer.enabled = true;
          MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
        }
        
        // Player needs at least two entries; entry 1 is switched off at each mini mode end.
        Player[1].SetActive(false);
        
       
       // These run for every PlayerIconAmount, so the default look and collider come back even
       // after a skin was shown above. ChangeIcon runs last and, when a saved IconN flag is true,
       // hides them again and shows that skin.
       rend.enabled = true;
       MainPlayer.enabled = true;
       MiniMeSprites[0].SetActive(false);
        MiniMeSprites[1].SetActive(false);
        MiniMeSprites[2].SetActive(false);
        MiniMeSprites[3].SetActive(false);
        MiniMeSprites[4].SetActive(false);
       ChangeIcon();
    }
     public void BigMeActivated()
    {
       // Same flow as MiniMeActivated with the big sprites and border 1: sound, clearing the other
       // flags, refusing to start in MiniGwap3, hiding the look, then timing the mode.
       _gameController._SFX[0].Play();
        if(MiniMe)
          {
          MiniMe = false;
          }
        if (BlockBreakerDestroy)
          {
           BlockBreakerDestroy=false;
          }
          if(SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
          {
            Debug.Log("no powerup- mission3");
            return;
          }
      
        BigMe = true;

        Powerupboarders[1].SetActive(true);
        EZCameraShake.CameraShaker.Instance.ShakeOnce(1.1f, 1.1f, 0.1f, 0.1f);
      
       var pooledObject = ObjectPoolManager.PullObject("YellowPickUp");
      pooledObject.transform.position = transform.position;

    MainPlayer.enabled = false;

    
        
       rend.enabled = false;
        PlayerIcons[0].SetActive(false);
        PlayerIcons[1].SetActive(false);
        PlayerIcons[2].SetActive(false);
        PlayerIcons[3].SetActive(false);
        PlayerIcons[4].SetActive(false);
        PlayerIcons[5].SetActive(false);
        PlayerIcons[6].SetActive(false);
        PlayerIcons[7].SetActive(false);
        PlayerIcons[8].SetActive(false);

         // Level N shows BigMeSprites[N - 1]; level 5 shows index 4.
         if(_bigmeupgrade == 1)
        {
        BigMeSprites[0].SetActive(true);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
        }
        
     else if(_bigmeupgrade == 2)
        {
            BigMeSprites[1].SetActive(true);
        BigMeSprites[0].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
        }
     else if(_bigmeupgrade == 3)
        {
             BigMeSprites[2].SetActive(true);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[0].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
        }
        else if(_bigmeupgrade == 4)
        {
             BigMeSprites[3].SetActive(true);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[0].SetActive(false);
        BigMeSprites[4].SetActive(false);
        }
        else if(_bigmeupgrade == 5)
        {
             BigMeSprites[4].SetActive(true);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[0].SetActive(false);
        }

         // Same overlap rule as the mini timer: a second pickup starts a second BigMeTime.
         StartCoroutine(BigMeTime());
    }
    IEnumerator BigMeTime()
    {
        // BigMeSec grows by 1 with each Bigmeupgrades call.
        yield return new WaitForSeconds(BigMeSec);
       var pooledObject = ObjectPoolManager.PullObject("YellowPickUp");
      pooledObject.transform.position = gameObject.transform.position;
        BigMe = false;
        EZCameraShake.CameraShaker.Instance.ShakeOnce(1.1f, 1.1f, 0.1f, 0.1f);
        Powerupboarders[1].SetActive(false);
        _gameController._SFX[0].Play();
        
        // Unlike MiniMeTime, ChangeIcon runs before the restore below, and the default renderer
        // and collider come back only for PlayerIconAmount 0 or 10, so with a skin worn they stay
        // off.
        ChangeIcon();
        if (PlayerIconAmount == 1)
       {
           PlayerIcons[0].SetActive(true);
           BigMeSprites[0].SetActive(false);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 2)
       {
           PlayerIcons[1].SetActive(true);
           BigMeSprites[0].SetActive(false);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 3)
       {
           PlayerIcons[2].SetActive(true);
           BigMeSprites[0].SetActive(false);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 4)
       {
           PlayerIcons[3].SetActive(true);
           BigMeSprites[0].SetActive(false);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 5)
       {
           PlayerIcons[4].SetActive(true);
           BigMeSprites[0].SetActive(false);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 6)
       {
           PlayerIcons[5].SetActive(true);
           BigMeSprites[0].SetActive(false);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 7)
       {
           PlayerIcons[6].SetActive(true);
           BigMeSprites[0].SetActive(false);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 8)
       {
           PlayerIcons[7].SetActive(true);
           BigMeSprites[0].SetActive(false);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 9)
       {
           PlayerIcons[8].SetActive(true);
           BigMeSprites[0].SetActive(false);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
       }
       
        // 0 means no saved choice and 10 the default player; both bring back the renderer and
        // collider that BigMeActivated disabled.
        if(PlayerIconAmount == 0)
        {
            rend.enabled = true;
           MainPlayer.enabled = true;
           BigMeSprites[0].SetActive(false);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
        }
        if(PlayerIconAmount == 10)
        {
            rend.enabled = true;
           MainPlayer.enabled = true;
           BigMeSprites[0].SetActive(false);
        BigMeSprites[1].SetActive(false);
        BigMeSprites[2].SetActive(false);
        BigMeSprites[3].SetActive(false);
        BigMeSprites[4].SetActive(false);
        }
    }

    //shoot powerup activation

   
     public void ShootMeActivated()
    { 
        // Unlike the mini and big pickups, this one has no MiniGwap3 check and leaves the other
        // mode flags as they are.
        _gameController._SFX[0].Play();
      
        // Update starts firing on the first frame where Time.time has passed nextFire.
        GunOn = true;
        
       EZCameraShake.CameraShaker.Instance.ShakeOnce(1.1f, 1.1f, 0.1f, 0.1f);
    // Border 2 marks the gun mode until ShootMetime turns it off.
    Powerupboarders[2].SetActive(true);
       var pooledObject = ObjectPoolManager.PullObject("BluePickUp");
      pooledObject.transform.position = transform.position;
       // The default look and collider go off for the gun mode; ShootMetime turns them back on
       // only for PlayerIconAmount 0 or 10.
       rend.enabled = false;
       MainPlayer.enabled = false; 
       PlayerIcons[0].SetActive(false);
        PlayerIcons[1].SetActive(false);
        PlayerIcons[2].SetActive(false);
        PlayerIcons[3].SetActive(false);
        PlayerIcons[4].SetActive(false);
        PlayerIcons[5].SetActive(false);
        PlayerIcons[6].SetActive(false);
        PlayerIcons[7].SetActive(false);
        PlayerIcons[8].SetActive(false);


        // Level N shows GunMeSprites[N - 1] and hides the rest.
        if(_gunmeupgrade == 1)
        {
        GunMeSprites[0].SetActive(true);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
        }
        
     else if(_gunmeupgrade == 2)
        {
            GunMeSprites[1].SetActive(true);
        GunMeSprites[0].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
        }
     else if(_gunmeupgrade == 3)
        {
             GunMeSprites[2].SetActive(true);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[0].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
        }
        else if(_gunmeupgrade == 4)
        {
             GunMeSprites[3].SetActive(true);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[0].SetActive(false);
        GunMeSprites[4].SetActive(false);
        }
        else if(_gunmeupgrade == 5)
        {
             GunMeSprites[4].SetActive(true);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[0].SetActive(false);
        }
         // A second pickup during the mode starts a second ShootMetime; the first one to finish
         // clears GunOn.
         StartCoroutine(ShootMetime());
    }
    /// <summary>
    /// Ends the gun mode after GunOnSec and restores the look in the same order as BigMeTime.
    /// </summary>
    IEnumerator ShootMetime()
     {
        // GunOnSec grows by 1 with each Gunmeupgrades call.
        yield return new WaitForSeconds(GunOnSec);
       var pooledObject = ObjectPoolManager.PullObject("BluePickUp");
      pooledObject.transform.position = gameObject.transform.position;
        // Clearing GunOn stops Update firing; nextFire keeps its last value, so a gun mode started
        // within FireRate of the last shot waits for that time.
        GunOn = false;
        EZCameraShake.CameraShaker.Instance.ShakeOnce(1.1f, 1.1f, 0.1f, 0.1f);
        Powerupboarders[2].SetActive(false);
         _gameController._SFX[0].Play();
        // ChangeIcon first, then the PlayerIconAmount branches, matching BigMeTime.
        ChangeIcon();
        if (PlayerIconAmount == 1)
       {
           PlayerIcons[0].SetActive(true);
           GunMeSprites[0].SetActive(false);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 2)
       {
           PlayerIcons[1].SetActive(true);
           GunMeSprites[0].SetActive(false);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 3)
       {
           PlayerIcons[2].SetActive(true);
           GunMeSprites[0].SetActive(false);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 4)
       {
           PlayerIcons[3].SetActive(true);
           GunMeSprites[0].SetActive(false);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 5)
       {
           PlayerIcons[4].SetActive(true);
           GunMeSprites[0].SetActive(false);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 6)
       {
           PlayerIcons[5].SetActive(true);
           GunMeSprites[0].SetActive(false);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 7)
       {
           PlayerIcons[6].SetActive(true);
           GunMeSprites[0].SetActive(false);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 8)
       {
           PlayerIcons[7].SetActive(true);
           GunMeSprites[0].SetActive(false);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 9)
       {
           PlayerIcons[8].SetActive(true);
           GunMeSprites[0].SetActive(false);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
       }
       
        // 0 and 10 bring back the default look; for 1 to 9 it stays off while the skin shows.
        if(PlayerIconAmount == 0)
        {
            MainPlayer.enabled = true;
            rend.enabled = true;
            GunMeSprites[0].SetActive(false);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
        }
        if(PlayerIconAmount == 10)
        {
            rend.enabled = true;
           MainPlayer.enabled = true;
           GunMeSprites[0].SetActive(false);
        GunMeSprites[1].SetActive(false);
        GunMeSprites[2].SetActive(false);
        GunMeSprites[3].SetActive(false);
        GunMeSprites[4].SetActive(false);
        }
    }

    //block breaker activation

    public void BlockBreakerActivated()
    {
        // Unlike the other pickups, the level sprite is chosen before the flag is set, there is no
        // scene check, and the MainPlayer collider stays enabled.
        _gameController._SFX[0].Play();
     
     if(_blockbreakupgrade == 1)
        {
        BlockBreakSprites[0].SetActive(true);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
        }
        
     else if(_blockbreakupgrade == 2)
        {
            BlockBreakSprites[1].SetActive(true);
        BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
        }
     else if(_blockbreakupgrade == 3)
        {
             BlockBreakSprites[2].SetActive(true);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
        }
        else if(_blockbreakupgrade == 4)
        {
             BlockBreakSprites[3].SetActive(true);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
        }
        else if(_blockbreakupgrade == 5)
        {
             BlockBreakSprites[4].SetActive(true);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[0].SetActive(false);
        }

        
        // From here OnCollisionEnter2D treats Block hits as breaks instead of deaths.
        BlockBreakerDestroy = true;
       
        EZCameraShake.CameraShaker.Instance.ShakeOnce(1.1f, 1.1f, 0.1f, 0.1f);
     // Border 3 marks the block breaker mode until BlockBreakerTime turns it off.
     Powerupboarders[3].SetActive(true);
      
        // Only the renderer is hidden; the MainPlayer collider stays on for this mode.
        rend.enabled = false;
       PlayerIcons[0].SetActive(false);
        PlayerIcons[1].SetActive(false);
        PlayerIcons[2].SetActive(false);
        PlayerIcons[3].SetActive(false);
        PlayerIcons[4].SetActive(false);
        PlayerIcons[5].SetActive(false);
        PlayerIcons[6].SetActive(false);
        PlayerIcons[7].SetActive(false);
        PlayerIcons[8].SetActive(false);
        
       var pooledObject = ObjectPoolManager.PullObject("PurplePickUp");
      pooledObject.transform.position = transform.position;
       // A second pickup starts a second BlockBreakerTime; the first to finish clears the flag.
       StartCoroutine(BlockBreakerTime());
        
        Debug.Log("block breaker time co routine");

      
    }
    //block breaker time co routine
    IEnumerator BlockBreakerTime()
     {
        // BlockBreackerSec grows by 1 with each Blockbreakupgrades call.
        yield return new WaitForSeconds(BlockBreackerSec);
        var pooledObject = ObjectPoolManager.PullObject("PurplePickUp");
      pooledObject.transform.position = gameObject.transform.position;
        // Block hits are fatal again from here, unless the game manager's own BlockBreaker flag is
        // still set.
        BlockBreakerDestroy = false;
       EZCameraShake.CameraShaker.Instance.ShakeOnce(1.1f, 1.1f, 0.1f, 0.1f);
     Powerupboarders[3].SetActive(false);
     // Calls the game manager's BlockBreakerDeactivate at the same moment the player's flag
     // clears.
     _gameController.BlockBreakerDeactivate();
     _gameController._SFX[0].Play();
      
        ChangeIcon();
        if (PlayerIconAmount == 1)
       {
           PlayerIcons[0].SetActive(true);
           BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 2)
       {
           PlayerIcons[1].SetActive(true);
           BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 3)
       {
           PlayerIcons[2].SetActive(true);
           BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 4)
       {
           PlayerIcons[3].SetActive(true);
           BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 5)
       {
           PlayerIcons[4].SetActive(true);
           BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 6)
       {
           PlayerIcons[5].SetActive(true);
           BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 7)
       {
           PlayerIcons[6].SetActive(true);
           BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 8)
       {
           PlayerIcons[7].SetActive(true);
           BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
       }
        if (PlayerIconAmount == 9)
       {
           PlayerIcons[8].SetActive(true);
           BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
       }
        
        // For 0 or 10 only the renderer comes back, since this mode never disabled the collider.
        if(PlayerIconAmount == 0)
        {
            rend.enabled = true;
            BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
        }
        if(PlayerIconAmount == 10)
        {
            rend.enabled = true;
            BlockBreakSprites[0].SetActive(false);
        BlockBreakSprites[1].SetActive(false);
        BlockBreakSprites[2].SetActive(false);
        BlockBreakSprites[3].SetActive(false);
        BlockBreakSprites[4].SetActive(false);
        }
       
         Debug.Log("block breaker time done");
    }


//upgrades for powerups

// MINI ME CAMERA
public void Minimeupgrades()
{
    // Level 5 is the cap: the call returns with nothing changed. From level 4 with MiniMeSec 6, a
    // call gives level 5 and 7 s, both saved.
    if (_minimeupgrade >= 5)
        {
            return;
        }
        
        _minimeupgrade ++;
        MiniMeSec ++;
        // Both values go to PlayerPrefs at once, so the next Start reads the new level and
        // duration; the running instance uses them from the next pickup.
        PlayerPrefs.SetFloat("MinimeupgradeSec", MiniMeSec);
        PlayerPrefs.SetFloat("Minimeupgradelevel", _minimeupgrade);
         Debug.Log("MiniMe Upgraded");
}
//BIG ME  UPGRADE
public void Bigmeupgrades()
{
    // Same cap of 5 and one-second step as the mini upgrade.
    if (_bigmeupgrade >= 5)
        {
            return;
        }
        
        _bigmeupgrade ++;
        BigMeSec ++;
        PlayerPrefs.SetFloat("BigmeupgradeSec", BigMeSec);
        PlayerPrefs.SetFloat("Bigmeupgradelevel", _bigmeupgrade);
        Debug.Log("BigMe Upgraded");
}
//Gun ME UPGRADE
public void Gunmeupgrades()
{
    // Same cap of 5 and one-second step, and the top two levels also speed up firing.
    if (_gunmeupgrade >= 5)
        {
            return;
        }
        
        _gunmeupgrade ++;
        GunOnSec ++;
        
        // Only the moves to level 4 and 5 lower FireRate, by 0.02 each: 0.25 becomes 0.23, then
        // 0.21. The steps to level 2 and 3 only add time.
        if(_gunmeupgrade > 3)
        {
        FireRate -= 0.02f;
        // Saved only when it changes; Start reads it back under "Firerate".
        PlayerPrefs.SetFloat("Firerate", FireRate);
       Debug.Log("fire rate increased");
        }
        PlayerPrefs.SetFloat("GunmeupgradeSec", GunOnSec);
        PlayerPrefs.SetFloat("Gunmeupgradelevel", _gunmeupgrade);
        Debug.Log("GunMe Upgraded");
}
//BLOCK BREAKER UPGRADE
public void Blockbreakupgrades()
{
    if (_blockbreakupgrade >= 5)
        {
            return;
        }
        
        _blockbreakupgrade++;
        BlockBreackerSec ++;
       
        if(_blockbreakupgrade > 3)
        {
        Debug.Log("blockbreaker range increased");
        }
        // Saved under the same keys Start reads for the block breaker.
        PlayerPrefs.SetFloat("BlockbreakupgradeSec", BlockBreackerSec);
        PlayerPrefs.SetFloat("Blockbreakupgradelevel", _blockbreakupgrade);
        Debug.Log("blockbreaker Upgraded");
}

//player icons
//active player


public void MainPlayerActivate()
{
    
// 10 marks the default player: the powerup timers treat it like 0 and re-enable the default look.
// It is saved under "ActivePlayer" for the next Start.
PlayerIconAmount = 10;
PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
     //main player
       
       
       rend.enabled = true;
       MainPlayer.enabled = true;
        // All skins go off, but the saved "IconN" keys stay as they are. A later ChangeIcon call,
        // which every powerup end makes, shows a flagged skin again and overwrites ActivePlayer.
        for (int i = 0; i < 9; i++) PlayerIcons[i].SetActive(false);
        Debug.Log("imain player activate");
}

/// <summary>
/// Sets the active skin from the saved "IconN" flags. All nine icon looks go off, then flags are
/// checked from 1 to 9 and the first true one shows. When no flag is set, PlayerIconAmount and the
/// renderer are left unchanged.
/// </summary>
public void ChangeIcon()
{
        //collect player icon bools
       if(PlayerPrefs.HasKey("Icon1"))
        {
            // The int 1 means worn and any other value not; when the key is missing the field
            // keeps its current value, false unless set earlier.
            _Icon1 = PlayerPrefs.GetInt("Icon1") == 1 ? true : false;
           
        }
        
        if (PlayerPrefs.HasKey("Icon2"))
        {
            _Icon2 = PlayerPrefs.GetInt("Icon2") == 1 ? true : false;
            
        }
        if (PlayerPrefs.HasKey("Icon3"))
        {
            _Icon3 = PlayerPrefs.GetInt("Icon3") == 1 ? true : false;
            
        }
        if (PlayerPrefs.HasKey("Icon4"))
        {
            _Icon4 = PlayerPrefs.GetInt("Icon4") == 1 ? true : false;
            
        }
        if (PlayerPrefs.HasKey("Icon5"))
        {
            _Icon5 = PlayerPrefs.GetInt("Icon5") == 1 ? true : false;
            
        }
        if (PlayerPrefs.HasKey("Icon6"))
        {
            _Icon6 = PlayerPrefs.GetInt("Icon6") == 1 ? true : false;
            
        }
        if (PlayerPrefs.HasKey("Icon7"))
        {
            _Icon7 = PlayerPrefs.GetInt("Icon7") == 1 ? true : false;
            
        }
        if (PlayerPrefs.HasKey("Icon8"))
        {
            _Icon8 = PlayerPrefs.GetInt("Icon8") == 1 ? true : false;
            
        }

        if (PlayerPrefs.HasKey("Icon9"))
        {
            _Icon9 = PlayerPrefs.GetInt("Icon9") == 1 ? true : false;
            
        }
//collect purchase bools
PlayerPrefs.GetFloat("Icon1Purchase", Icon1);
PlayerPrefs.GetFloat("Icon2Purchase", Icon2);
PlayerPrefs.GetFloat("Icon3Purchase", Icon3);
PlayerPrefs.GetFloat("Icon4Purchase", Icon4);
PlayerPrefs.GetFloat("Icon5Purchase", Icon5);
PlayerPrefs.GetFloat("Icon6Purchase", Icon6);
PlayerPrefs.GetFloat("Icon7Purchase", Icon7);
PlayerPrefs.GetFloat("Icon8Purchase", Icon8);
PlayerPrefs.GetFloat("Icon9Purchase", Icon9);

// Only the first IconN at or below 1, checked from 1 to 9, gets its shop call; the else chain
// skips the rest.
if(Icon1 <= 1)
{
    _shopscript.Icon1HasbeenBought();
    Debug.Log("icon <= 1");
}
else if(Icon2 <= 1)
{
    _shopscript.Icon2HasbeenBought();
    Debug.Log("icon <= 2");
}
else if(Icon3 <= 1)
{
    _shopscript.Icon3HasbeenBought();
    Debug.Log("icon <= 3");
}
else  if (Icon4 <= 1)
{
    _shopscript.Icon4HasbeenBought();
    Debug.Log("icon <= 4");
}
else  if (Icon5 <= 1)
{
    _shopscript.Icon5HasbeenBought();
    Debug.Log("icon <= 5");
}
else  if (Icon6 <= 1)
{
    _shopscript.Icon6HasbeenBought();
    Debug.Log("icon <= 6");
}
else  if (Icon7 <= 1)
{
    _shopscript.Icon7HasbeenBought();
    Debug.Log("icon <= 7");
}
else  if (Icon8 <= 1)
{
    _shopscript.Icon8HasbeenBought();
    Debug.Log("icon <= 8");
}
else  if (Icon9 <= 1)
{
    _shopscript.Icon9HasbeenBought();
    Debug.Log("icon <= 9");
}

        // Every icon look goes off first, so only the worn one shows.
        for (int i = 0; i < 9; i++) PlayerIcons[i].SetActive(false);
        //player 1
       if(_Icon1 == true)
        {
        // A worn skin replaces the default look: its object goes on while rend and the MainPlayer
        // collider go off.
        PlayerIcons[0].SetActive(true);
        rend.enabled = false;
        MainPlayer.enabled = false;
        // Saving 1 as "ActivePlayer" lets each powerup end show PlayerIcons[0] again; skins 2 to 9
        // below follow the same pattern with N and index N - 1.
        PlayerIconAmount = 1;
        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
        // This call can follow the chain's own call for the same icon, so one shop method may run
        // twice in a single ChangeIcon.
        _shopscript.Icon1HasbeenBought();
            Debug.Log("icon 1 on");
        }
        //player 2
            else if(_Icon2 == true)
        {
        PlayerIcons[1].SetActive(true);
        rend.enabled = false;
        MainPlayer.enabled = false;
        PlayerIconAmount = 2;
        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
        _shopscript.Icon2HasbeenBought();
            Debug.Log("icon 2 on");
        }
        //player 3
        else  if(_Icon3 == true)
        {
        PlayerIcons[2].SetActive(true);
        rend.enabled = false;
        MainPlayer.enabled = false;
        PlayerIconAmount = 3;
        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
        _shopscript.Icon3HasbeenBought();
            Debug.Log("icon 3 on");
        }
        else  if(_Icon4 == true)
        {
        PlayerIcons[3].SetActive(true);
        rend.enabled = false;
        MainPlayer.enabled = false;
        PlayerIconAmount = 4;
        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
        _shopscript.Icon4HasbeenBought();
            Debug.Log("icon 4 on");
        }
        else if(_Icon5 == true)
        {
        PlayerIcons[4].SetActive(true);
        rend.enabled = false;
        MainPlayer.enabled = false;
        PlayerIconAmount = 5;
        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
        _shopscript.Icon5HasbeenBought();
            Debug.Log("icon 5 on");
        }
        else if(_Icon6 == true)
        {
        PlayerIcons[5].SetActive(true);
        rend.enabled = false;
        MainPlayer.enabled = false;
        PlayerIconAmount = 6;
        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
        _shopscript.Icon6HasbeenBought();
            Debug.Log("icon 6 on");
        } else if(_Icon7 == true)
        {
        PlayerIcons[6].SetActive(true);
        rend.enabled = false;
        MainPlayer.enabled = false;
        PlayerIconAmount = 7;
        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
        _shopscript.Icon7HasbeenBought();
            Debug.Log("icon 7 on");
        } 
        else if(_Icon8 == true)
        {
        PlayerIcons[7].SetActive(true);
        rend.enabled = false;
        MainPlayer.enabled = false;
        PlayerIconAmount = 8;
        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
        _shopscript.Icon8HasbeenBought();
            Debug.Log("icon 8 on");
        }
        else if(_Icon9 == true)
        {
        PlayerIcons[8].SetActive(true);
        rend.enabled = false;
        MainPlayer.enabled = false;
        PlayerIconAmount = 9;
        PlayerPrefs.SetFloat("ActivePlayer", PlayerIconAmount);
        _shopscript.Icon9HasbeenBought();
            Debug.Log("icon 9 on");
        }
}

}
