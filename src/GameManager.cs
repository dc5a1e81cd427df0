/*
 * Runs the gameplay loop, the menus, the three mission scenes, audio settings and the saved
 * currency from one MonoBehaviour. Start restores audio, currency, upgrade counts and mission
 * progress from PlayerPrefs; outside the Menu scene it then keeps the spawners off and starts the
 * coroutines that toggle Life and AdsisReady. Each frame Update refreshes the score and currency
 * text, calls LevelUp to raise DifficultyLevel as score passes a growing threshold, and in mission
 * scenes checks Timer and BlocksDestroyed for completion. A death goes through EndGame, which
 * either freezes time and offers the life menu or saves upgrades and the high score and starts
 * RestartLevel's slow motion into the restart or failure screen. Pause and resume work by setting
 * Time.timeScale, so every WaitForSeconds wait in the coroutines freezes while a menu holds time
 * at zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;



    /// <summary>
    /// Because Start re-reads PlayerPrefs and resets _ExtraLife each time a scene loads, state that
    /// must outlast a reload is kept in PlayerPrefs, not in these fields.
    /// </summary>
    public class GameManager : MonoBehaviour {
        [Header("Audio")]
        public AudioSource _BGMusic;
        /// <summary>
        /// Start, MuteSound and PlaySound index entries 0 to 6, so the array needs at least seven
        /// elements; entry 1 plays in AddLockets and entry 2 in UltimateAddLockets.
        /// </summary>
        public AudioSource[] _SFX;
        /// <summary>
        /// Mute and Playsound are the two faces of the sound toggle; each place here that switches
        /// one on switches the other off.
        /// </summary>
        public GameObject Mute;
        public GameObject Playsound;
        [Header("Player")]
	
        private PlayerController playerController;
	
        private Block _block;
        
        /// <summary>
        /// Hidden by ShowRestartMenu when a run ends.
        /// </summary>
        public GameObject Playerobject;

        [Header("Spawner")]
        public GameObject _blockSpawner;
        public GameObject _PowerUpSpawner;
        public GameObject _LocketSpawner;
        public BlockSpawner _BlockSpawnerScript;
        public PowerUpSpawner _PowerUpSpawnerScript;

        /// <summary>
        /// Start overwrites any inspector value by finding the object named "Shop"; the shop
        /// supplies the MiniMe upgrade count, menu refresh and its own prefs saving.
        /// </summary>
        public Shop _shopscript;


        /// <summary>
        /// RestartTime is the real-time length of RestartLevel's slow motion, GameStartTime the
        /// scaled delay in StartGame before spawning, ScoreMultiplierValue the points per second
        /// while scoreMultplier is set, and BlockBreakerTime the scaled wait in
        /// TurnOffBlockBreacker.
        /// </summary>
        [Header("Time Delays")]
        public float RestartTime;
        public float GameStartTime;
        public float ScoreMultiplierValue;
        public float BlockBreakerTime;
        



        /// <summary>
        /// RestartLevel and ShowExtraLife set Time.timeScale to 1 / Slowness and divide
        /// Time.fixedDeltaTime by it, then multiply it back, so it must be nonzero and must not
        /// change while they run. With 10, time runs at a tenth of normal speed.
        /// </summary>
        public float Slowness = 10;

        /// <summary>
        /// Starts at 1; LevelUp raises it by one per threshold reached, and AddScore and
        /// UpdateScore choose their rates from it.
        /// </summary>
        public int DifficultyLevel = 1;

        /// <summary>
        /// LevelUp returns at once when DifficultyLevel equals this, so no more levels, ads or free
        /// lives follow; the checkpoints at 12 and above are reached only with a larger value here.
        /// </summary>
        public int MaxDifficultyLevel = 10;

        /// <summary>
        /// Score that starts the next level; LevelUp raises it every time it is reached.
        /// </summary>
        public int ScoreToNextLevel = 10;

        /// <summary>
        /// Sound on and off are a pair of flags rather than one; Update lets soundisOn win when
        /// both are true.
        /// </summary>
        public bool soundisOn = true;

        public bool SoundisOff = true;


        /// <summary>
        /// SFX flag pair, saved under "SFXon" by Start, MuteSound and PlaySound.
        /// </summary>
        public bool SFXisOn = true;

        public bool SFXisOff = true;

        /// <summary>
        /// Loaded from PlayerPrefs in Start and written back by EndGame, RestartLevel,
        /// ShowExtraLife and FromGametoMenu; the upgrade-save methods stop writing once a count
        /// reaches 5.
        /// </summary>
        public float MiniMeupgrades = 1;
        public float BigMeupgrades = 1;
        public float GunMeupgrades = 1;
        public float BlockBreakupgrades = 1;
        


        [Header("Audiomixer")]



        [Header("PlayerPrefs")]


        private float scoreMultplierinfo;
        /// <summary>
        /// Request counters for the info popups; a popup opens only while its counter is at most 1,
        /// and since they are not saved that means the first request after each scene load.
        /// </summary>
        private float BlockHitInfoAmount;
        private float LocketInfoAmount;
        private float MiniMeinfo;
        private float BigMeinfo;
        private float GunMeinfo;
        private float BlockBreakerinfo;



        [Header("Score")]
        public float score;
        /// <summary>
        /// Currency balance, saved under "Lockets" and reloaded in Start.
        /// </summary>
        public float Lockets;

        [Header("Objects")]     
        public GameObject StartColliders;
        public GameObject DragVector;
        public GameObject DragToStart;
        public Text ScoreText;
        GameObject SCoreText;
        public Text LocketText;
        public Text LevelUpText;
        public Text BlockHitText;
        public Text HighScoreText;
        public Text MenuHighText;
        public Text MenuGwapText;

        public float MiniMeLevel;
        public float BigMeLevel;
        public float GunMeLevel;
        public float BlockBreakerLevel;
        /// <summary>
        /// LevelUp shows ScoremultiplierLine once DifficultyLevel reaches this value and hides it
        /// below.
        /// </summary>
        public float ScoreMultiplierLevel;
        

        [Header("Menu")]       
        public GameObject PauseMenu;
        public GameObject RestartMenu;
        public GameObject StartMenu;
        public GameObject SoundMenu;
        public GameObject ShopMenu;
        public GameObject PauseButton;
        public GameObject Upgrademenuscreen;
        public GameObject IconsMenuScreen;
        public GameObject IAPMenu;
        public GameObject DifficultyMenu;
        public GameObject PowerUpinfo;
        public GameObject PowerUpinfo2;
        public GameObject PowerUpinfo3;
        public GameObject ScoreMultiplierinfo;
        public GameObject ScoremultiplierLine;
        public GameObject Locketinfo;
        public GameObject GameCountdown;
        public GameObject GameControlsinfo;
        public GameObject BlockHitInfo;
        public GameObject MiniMeInfo;
        public GameObject BigMeInfo;
        public GameObject GunMeInfo;
        public GameObject BlockBreakerInfo;
        public GameObject LifeMenu;
        public GameObject MissionsButton;

        /// <summary>
        /// Set by EndGame and GameOver on a final death; AddScore still adds the base points
        /// afterwards but skips the level bonus.
        /// </summary>
        public bool gameOver = false;

        public bool Playgame = false;

        public bool MuteFX = false;

        public bool Mutesound = false;

        /// <summary>
        /// mainMenu, Restartmenu and Pausemenu record where the player came from; the start and
        /// shop menu methods branch on them to decide what to show on the way back.
        /// </summary>
        public bool mainMenu = false;

        public bool Restartmenu = false;

        public bool Pausemenu = false;

        public bool OneTimeStartMenu = false;


        /// <summary>
        /// While true, UpdateScore uses ScoreMultiplierValue per second in place of the level rate.
        /// </summary>
        public bool scoreMultplier;


        /// <summary>
        /// While true, EndGame and GameOver return without ending the run.
        /// </summary>
        public bool BlockBreaker = false;


        /// <summary>
        /// Gates UpdateScore; StartGame and TimeToPlay set it when spawning begins.
        /// </summary>
        bool Scorestart = false;


        /// <summary>
        /// Ad lives taken this run. Start sets it to 0, or 10 in mission scenes; EndGame offers the
        /// life menu only while it is below 1, and VideoAdsCallBack grants a life only when it is
        /// exactly 1.
        /// </summary>
        public float _ExtraLife = 0;

        /// <summary>
        /// True during NewLifeTime's 4-second grace after a life; EndGame ignores deaths meanwhile.
        /// </summary>
        public bool NewLife;

        /// <summary>
        /// LifeOnLifeOff keeps this true for 2 seconds and false for 1, over and over; EndGame
        /// offers the life menu and GameOver only pauses when a death falls in the true part.
        /// </summary>
        public bool Life;

        /// <summary>
        /// Set by LifehisBought so that ExtraLife charges 50 Lockets; cleared after the charge and
        /// by ExtraLifeAd.
        /// </summary>
        public bool LifeBought;

        /// <summary>
        /// ShowAdsInTime keeps this false for 2 seconds and true for 1; ShowAd and RestartGame
        /// branch on it.
        /// </summary>
        public bool AdsisReady;

        /// <summary>
        /// Order matters: audio and saved values come first, then GameGo resets the time scale,
        /// which carries over from the previous scene since Time.timeScale is not reset on load;
        /// the Menu scene returns before any gameplay setup.
        /// </summary>
        private void Start() {

                    // Registers this object's name as the ad listener, then initializes the ad
                    // service and logs in; later ad calls go through the same getInstance()
                    // object.
                    com.brirevio.ad.BrireVioAds.getInstance().setListener(transform.name);
                    com.brirevio.ad.BrireVioAds.getInstance().init();
                    com.brirevio.ad.BrireVioAds.getInstance().login();


		// A missing key leaves the inspector volume as it is.
		_BGMusic.volume = PlayerPrefs.GetFloat ("musicVolume", _BGMusic.volume);


PlayerPrefs.GetFloat("SFXVolume", _SFX[0].volume + _SFX[1].volume + _SFX[2].volume + _SFX[3].volume + _SFX[4].volume + _SFX[5].volume + _SFX[6].volume);


// Mission progress as the completion methods store it: 1, 2 or 3 after the matching mission.
MiniGwapLevel = PlayerPrefs.GetFloat("MiniGwapLevels", MiniGwapLevel);



                PlayerPrefs.GetInt("soundon",  soundisOn? 1 : 0);



                        // A saved volume of zero means sound was muted, so the mute icon is shown
                        // and soundisOn cleared; the "soundon" key read further down may set it
                        // again.
                        if (_BGMusic.volume == 0f)
                {
                    Playsound.SetActive(false);
                    Mute.SetActive(true);
                    soundisOn = false; 
                }
                        if (_BGMusic.volume == 100f)
                {               
                    Playsound.SetActive(true);
                    Mute.SetActive(false);     
                    SoundisOff = false;  
                }
                // Music starts here and is paused further down if soundisOn ends up false.
                _BGMusic.Play ();
         
		    
                    

            // Before a run the score text shows the saved high score truncated to an int;
            // StartGame and the non-mission path of TimeToPlay replace it with "Score:0".
            ScoreText.text = "" + (int)PlayerPrefs.GetFloat("HIGHSCORE", score);

            // Both the text and the field take the saved balance, falling back to the inspector
            // value.
            LocketText.text = "" + PlayerPrefs.GetFloat("Lockets", Lockets);
            Lockets = PlayerPrefs.GetFloat("Lockets", Lockets);


            // Restores the four upgrade counts, each defaulting to its current value when no save
            // exists.
            MiniMeupgrades = PlayerPrefs.GetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            BigMeupgrades = PlayerPrefs.GetFloat("BigMeUpgradesSave", BigMeupgrades);
            GunMeupgrades = PlayerPrefs.GetFloat("GunMeUpgradesSave", GunMeupgrades);
            BlockBreakupgrades = PlayerPrefs.GetFloat("BlockBreakUpgradesSave", BlockBreakupgrades);

            // GameObject.Find returns null when no object is named "Shop", and GetComponent on
            // that null throws, so any scene that runs this Start needs one.
            _shopscript = GameObject.Find("Shop").GetComponent<Shop>();


       
            // Sets time back to 1; RestartGame can load a scene with time still at 0, and the
            // value carries over into the new scene.
            GameGo();

            _block = FindObjectOfType <Block>();




            // Looks the player up by tag; a missing player or PlayerController is only logged.
            GameObject player = GameObject.FindWithTag("Player");
            if(player != null) {
                playerController = player.GetComponent<PlayerController>();
            }
            if(playerController == null) {
                Debug.Log("Cannot find 'player Controller' script");
            }


            // Explicit key checks repeat the restores above; every SFX source gets the one saved
            // "SFXVolume" value.
            if (PlayerPrefs.HasKey("musicVolume")){
                _BGMusic.volume = PlayerPrefs.GetFloat("musicVolume");              
               
            }

            if (PlayerPrefs.HasKey("SFXVolume"))
            {
                _SFX[0].volume = PlayerPrefs.GetFloat("SFXVolume");
                _SFX[1].volume = PlayerPrefs.GetFloat("SFXVolume");
                _SFX[2].volume = PlayerPrefs.GetFloat("SFXVolume");
                _SFX[3].volume = PlayerPrefs.GetFloat("SFXVolume");
                _SFX[4].volume = PlayerPrefs.GetFloat("SFXVolume");
                _SFX[5].volume = PlayerPrefs.GetFloat("SFXVolume");
                _SFX[6].volume = PlayerPrefs.GetFloat("SFXVolume");


            }
            
             if (PlayerPrefs.HasKey("soundon"))
            {
               
                // The flag is stored as an int, 1 for on and anything else for off.
                soundisOn = PlayerPrefs.GetInt("soundon") == 1 ? true : false;
            }



            // Writing the flag back creates the key on a first run so later HasKey checks find it;
            // Save flushes PlayerPrefs to disk.
            PlayerPrefs.SetInt("soundon", soundisOn ? 1 : 0);
          
            PlayerPrefs.Save();
      

            // Music follows the flag: playing when on, paused when off.
            if (soundisOn == true)
            {
                _BGMusic.Play ();
                
            }

            if (soundisOn == false)
            {
                _BGMusic.Pause ();
                
            }
            

            
             // Same read, write back and save cycle for the SFX flag, which only MuteSound and
             // PlaySound change.
             if (PlayerPrefs.HasKey("SFXon"))
            {
               
                SFXisOn = PlayerPrefs.GetInt("SFXon") == 1 ? true : false;
            }



            PlayerPrefs.SetInt("SFXon", SFXisOn ? 1 : 0);
          
            PlayerPrefs.Save();


            // Each scene load starts with no ad lives used; mission scenes set 10 below.
            _ExtraLife = 0;

            // One-off delayed garbage collection.
            StartCoroutine(ClearGarbage());

            // The Menu scene has no spawners or run, so setup stops here and the Life and
            // AdsisReady cycles never start there.
            if (SceneManager.GetActiveScene().name == "Menu") {
                return;
            }
            

            
// Before a run the start colliders and drag prompt are shown and the spawners stay off until
// StartGame or TimeToPlay.
StartColliders.SetActive(true);
            DragVector.SetActive(true);

            _blockSpawner.SetActive(false);
            _PowerUpSpawner.SetActive(false);
            _LocketSpawner.SetActive(false);
		// Starts the endless AdsisReady and Life toggles, which stop only when the scene unloads.
		StartCoroutine(ShowAdsInTime());

            StartCoroutine(LifeOnLifeOff());


            // Mission scenes skip the drag start: they show the mission screen with its text and
            // reward, set Timer to 60, 120 or 60 seconds, and set _ExtraLife to 10, so
            // VideoAdsCallBack pays coins there rather than a life. The rewards shown match the
            // Lockets paid by the matching completion method: 100, 200 and 350.
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap1"))
            {
                StartColliders.SetActive(false);           
                DragToStart.SetActive(false);
                MissionText.text = "最后 60 秒";
                GwapRewardText.text = "奖励 : 100 筹码";
                MissionStartScreen.SetActive(true);
                Timer = 60;
                Debug.Log("MiniGwap1 level is active");
                _ExtraLife = 10;
            }
            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
            {
                StartColliders.SetActive(false);           
                DragToStart.SetActive(false);
                MissionText.text = "破坏 500 障碍在 120 秒";
                GwapRewardText.text = "奖励 : 200 筹码";
                MissionStartScreen.SetActive(true);
                Timer = 120;
                Debug.Log("MiniGwap2 level is active");
                _ExtraLife = 10;
            }
            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
            {
                StartColliders.SetActive(false);           
                DragToStart.SetActive(false);
                MissionText.text = "最后 60 秒";
                GwapRewardText.text = "奖励 : 350 筹码";
                MissionStartScreen.SetActive(true);
                Debug.Log("MiniGwap3 level is active");
                Timer = 60;
                _ExtraLife = 10;

                
            }
           
                  }

        /// <summary>
        /// Update runs every frame whatever the time scale, so text refresh, UpdateScore and
        /// LevelUp still run while paused; Time.deltaTime is then 0, so no score is added.
        /// </summary>
        void Update () {
            UpdateLockets();
            UpdateScore();            
            LevelUp();



            // With both flags true, as their defaults are, the first block clears SoundisOff and
            // the second is skipped, so soundisOn wins; only SoundisOff alone shows the mute icon
            // and clears soundisOn.
            if (soundisOn == true)
            {
        
                Playsound.SetActive(true);
                Mute.SetActive(false);     
                SoundisOff = false;

            }

            if (SoundisOff == true){
                Playsound.SetActive(false);
                Mute.SetActive(true);
                soundisOn = false;
            }
            

            // The menu shows the saved balance rather than the field.
            if (SceneManager.GetActiveScene().name =="Menu"){
            
                MenuGwapText.text = "" + PlayerPrefs.GetFloat("Lockets", Lockets);



            }
                
            

            // Mission 1 is survival: at Timer 0 progress becomes 1 here, while TimerCountdown
            // starts RestartLevel, which calls MiniGwap1GameComplete to pay out.
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap1"))
            {
                TimerText.text = "" + Timer;
                if (Timer <= 0)
                {
                    MiniGwapLevel = 1;  
                    Debug.Log("LevelComplete minigwap1");      
                } 
            }
            
            // Mission 2 completes on 500 destroyed blocks with time left; the check repeats every
            // frame, so MiniGwap2GameComplete guards itself. If time runs out first,
            // TimerCountdown's RestartLevel shows the failure screen.
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
            {
                CollectableCounterText.text = "" + BlocksDestroyed;
                TimerText.text = "" + Timer;

                if (BlocksDestroyed >= 500 & Timer > 0)
                {
                    MiniGwap2GameComplete();
                    Debug.Log("LevelComplete minigwap2"); 
                }
                if (Timer <= 0)
                {
                 Debug.Log("LevelComplete minigwap2"); 
                }
                
            }

            // Mission 3 pays out once Timer reaches 0; from then on it is called every frame and
            // returns early after the first time.
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
            {
                TimerText.text = "" + Timer;
                if (Timer <= 0)
                {
                    MiniGwap3GameComplete();
                Debug.Log("LevelComplete minigwap3");       
                }
                
            }
            
        }
        /// <summary>
        /// Runs once per scene: after 10 scaled seconds it forces a full collection, but only when
        /// the current frame count is even.
        /// </summary>
        IEnumerator ClearGarbage()
        {
         
            yield return new WaitForSeconds(10f);
            Debug.Log("checking garbage");
            if(Time.frameCount % 2 == 0) {

                System.GC.Collect();
                Debug.Log("garbage going going gone");
            }
        }


    /// <summary>
    /// These three only log when their scene is the active one; Mission1 to Mission3 do the
    /// loading.
    /// </summary>
    public void MiniGwap1 () {
            
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap1"))
            {
                Debug.Log("MiniGwap1 level is active");
            }
            
            }
            
        public void MiniGwap2 () {
            
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
            {
                Debug.Log("MiniGwap2 level is active");
            }
            
            }

            public void MiniGwap3 () {
            
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
            {
                Debug.Log("MiniGwap3 level is active");
            }
            
            }
        

        /// <summary>
        /// LoadSceneMode.Single replaces every open scene with Easy.
        /// </summary>
        public void EasyLevel () {
            
            SceneManager.LoadScene("Easy", LoadSceneMode.Single);
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Easy"))
            {
                Debug.Log("Easy level is active");
            }
            
            }
            
            
        /// <summary>
        /// Loads Hard in place of every open scene.
        /// </summary>
        public void HardLevel () {
            
            SceneManager.LoadScene("Hard", LoadSceneMode.Single);
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Hard"))
            {
                Debug.Log("Hard level is active");
            }
            
            }

           /// <summary>
           /// Shows the difficulty picker; CloseDifficultyLevel hides it.
           /// </summary>
           public void ShowDifficultyLevel()
       {

           DifficultyMenu.SetActive(true);



       }

       public void CloseDifficultyLevel()
       {

           DifficultyMenu.SetActive(false);


       }
       

        /// <summary>
        /// Seconds left in a mission, set in Start, counted down by TimerCountdown and shown by
        /// Update.
        /// </summary>
        public float Timer;

        public Text TimerText;


        /// <summary>
        /// Counts Timer down one scaled second at a time by starting a fresh copy of itself after
        /// each tick, so a pause freezes the countdown. At 0 it sets LevelComplete and hands over
        /// to RestartLevel, which picks reward or failure. Example: from 60, after sixty ticks
        /// Timer is 0 and the next copy ends the chain.
        /// </summary>
        IEnumerator TimerCountdown ()
        {

                if (Timer <= 0){

                    LevelComplete = 1;
                    StartCoroutine(RestartLevel());
                    yield break;
                }  
                
                 yield return new WaitForSeconds (1);
                    Timer--;
                StartCoroutine (TimerCountdown());
        }


             
        
        
        /// <summary>
        /// Read by Update in the MiniGwap2 scene, shown in CollectableCounterText and compared with
        /// 500.
        /// </summary>
        public float BlocksDestroyed;
       
       public float YellowCollectables;
       public float BlueCollectables;
       public float RedCollectables;
       public float PurpleCollectables;
       
       
       /// <summary>
       /// Saved under "MiniGwapLevels"; PlayMission uses it to choose which mission icons and locks
       /// to show.
       /// </summary>
       public float MiniGwapLevel;
       
       
       
       

       public float GwapReward1;
       /// <summary>
       /// TimerCountdown sets it to 1 at time-out; RestartLevel treats 1 or more as success only in
       /// the MiniGwap1 scene.
       /// </summary>
       public float LevelComplete;

       /// <summary>
       /// Only element 0 of each array is used, shared by all three missions.
       /// </summary>
       public GameObject[] LevelCompleted;
       public GameObject[] LevelFailed;

       
       /// <summary>
       /// Mission icons indexed 0 to 2 by mission; PlayMission uses locked icons 0 and 1.
       /// </summary>
       public GameObject[] MiniGwapLevelIcon;
       public GameObject[] MiniGwaapLevelLockedIcon;

     

       public GameObject MissionStartScreen;

       public Text MissionText;
       public Text GwapRewardText;
       public Text CollectableCounterText;
       public Text LevelFailedText;
       public Text LevelCompleteText;
       
       
       
       public GameObject BigMeTimer;
       

        /// <summary>
        /// Pays 100 Lockets, saves the balance and progress 1, hides this mission's icon and
        /// freezes time with the completion screen up. It has no repeat guard, so each call pays
        /// again.
        /// </summary>
        public void MiniGwap1GameComplete () {
            
            LevelCompleted[0].SetActive(true);
            Lockets += 100;

            PlayerPrefs.SetFloat("Lockets", Lockets);

            MiniGwapLevel = 1;
                
                PlayerPrefs.SetFloat("MiniGwapLevels", MiniGwapLevel);

                Time.timeScale = 0;
           
            
            MiniGwapLevelIcon[0].SetActive(false);
            
            Debug.Log("Game1 complete");
                
            }
            
        /// <summary>
        /// Update calls this every frame once the goal is met, so the completion screen doubles as
        /// a once-only flag: the first call shows it, pays 200 and saves progress 2; later calls
        /// return at once.
        /// </summary>
        public void MiniGwap2GameComplete () {
            
            if (LevelCompleted[0].activeSelf) return;
            LevelCompleted[0].SetActive(true);
            
            Time.timeScale = 0;
            
            
            Lockets += 200;

            PlayerPrefs.SetFloat("Lockets", Lockets);

            MiniGwapLevel = 2;
                
                PlayerPrefs.SetFloat("MiniGwapLevels", MiniGwapLevel);

                
            MiniGwapLevelIcon[1].SetActive(false);
            Time.timeScale = 0;
            Debug.Log("Game2 complete");


            }

        /// <summary>
        /// Same once-only guard as MiniGwap2GameComplete, paying 350 and saving progress 3.
        /// </summary>
        public void MiniGwap3GameComplete () {
            
            if (LevelCompleted[0].activeSelf) return;
            LevelCompleted[0].SetActive(true);
            
            Time.timeScale = 0;

            Lockets += 350;

            PlayerPrefs.SetFloat("Lockets", Lockets);

            MiniGwapLevel = 3;
                
                PlayerPrefs.SetFloat("MiniGwapLevels", MiniGwapLevel);

            MiniGwapLevelIcon[2].SetActive(false);
            Time.timeScale = 0;
            Debug.Log("Game3 complete");


            }
            


        /// <summary>
        /// Resumes normal time and shows the pause button; Start calls it so each scene begins
        /// running.
        /// </summary>
        public void GameGo (){
            Time.timeScale = 1f;
            PauseButton.SetActive(true);
            Debug.Log(" GameGo");
        } 

        /// <summary>
        /// Handles a death. Mission scenes go straight to RestartLevel. Elsewhere an active
        /// BlockBreaker or NewLife grace cancels it; with no ad life used and Life in its on phase
        /// time stops and the life menu opens; otherwise the run ends, saving upgrades and any
        /// higher score before RestartLevel.
        /// </summary>
        public void EndGame (){
            
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap1"))
            {

                StartCoroutine(RestartLevel());
                Debug.Log("MiniGwap1 level death");
                return;

            }
            
            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
            {

                 StartCoroutine(RestartLevel());
                Debug.Log("MiniGwap1 level death");
                return;

            }
            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
            {

                 StartCoroutine(RestartLevel());
                Debug.Log("MiniGwap1 level death");
                return;

            }


            if (BlockBreaker)
            {
                return;
            }

            if (NewLife)
            {
                return;
            }
            
            // Example: _ExtraLife 0 with Life true opens the life menu; after one ad life
            // _ExtraLife is 2, so a later death ends the run. The single & evaluates both sides
            // but gives the same result as &&.
            if (_ExtraLife <1  & Life == true){
               
                Time.timeScale = 0;
                LifeMenu.SetActive(true);
                

            }
            else {

                     gameOver = true;


        PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            PlayerPrefs.SetFloat("BigMeUpgradesSave", BigMeupgrades);
            PlayerPrefs.SetFloat("GunMeUpgradesSave", GunMeupgrades);
            PlayerPrefs.SetFloat("BlockBreakUpgradesSave", BlockBreakupgrades);
            // gameOver was set just above, so this branch always runs.
            if (gameOver == true){



                
                if (PlayerPrefs.GetFloat("HIGHSCORE") < score) // lets say this is a game over function
                    {
                        PlayerPrefs.SetFloat("HIGHSCORE", score); // save the highscore if its is higher than the current highscore
                        Debug.Log(" Save score");

                      
                    }


                
                {
                // This bare block runs every time the branch does; it starts the slow-motion
                // restart.
                StartCoroutine(RestartLevel());

                
                Debug.Log(" Game ended");

                }
                


            }   
        
            
    }
        
        } 
        
       
        
        /// <summary>
        /// Delayed run start: after GameStartTime scaled seconds it hides the controls hint and
        /// countdown, resets the score text, enables all three spawners and sets Scorestart so
        /// scoring begins. Easy shows the level counter out of 20, Hard out of 30.
        /// </summary>
        IEnumerator StartGame () {

		com.brirevio.ad.BrireVioAds.getInstance().login();
		

            
            yield return new WaitForSeconds (GameStartTime);

            GameControlsinfo.SetActive(false);
            ScoreText.text = "Score:0";

            Scorestart = true;
            
            

            _blockSpawner.SetActive(true);

            _PowerUpSpawner.SetActive(true);

            _LocketSpawner.SetActive(true);
            GameCountdown.SetActive(false);


          if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Easy")) {
        
               LevelUpText.text = "1/20";

          }


          
          if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Hard")) {
        
               LevelUpText.text = "1/30";
                   

          }  

            Scorestart = true;
            Debug.Log(" Spawnstart");




        }
        /// <summary>
        /// Immediate run start. Mission scenes also start TimerCountdown and keep their score text;
        /// other scenes do what StartGame does without the delay. NewLifeTime calls this in mission
        /// scenes, so each ExtraLife there restarts the spawners and a countdown.
        /// </summary>
        public void TimeToPlay () {
            

             if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap1"))
                 {
                    Debug.Log("Time to play MiniGwap1"); 
                   StartCoroutine (TimerCountdown());
                    GameControlsinfo.SetActive(false);


                   

                Scorestart = true;
            
            

            _blockSpawner.SetActive(true);

            _PowerUpSpawner.SetActive(true);

            _LocketSpawner.SetActive(true);
            GameCountdown.SetActive(false);


            

            Scorestart = true;
            Debug.Log(" Spawnstart");
          
                }

            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
                 {
                    Debug.Log("Time to play MiniGwap2"); 
                   StartCoroutine (TimerCountdown());
                    GameControlsinfo.SetActive(false);


                   

                Scorestart = true;
            
            

            _blockSpawner.SetActive(true);

            _PowerUpSpawner.SetActive(true);

            _LocketSpawner.SetActive(true);
            GameCountdown.SetActive(false);


            

            Scorestart = true;
            Debug.Log(" Spawnstart");
          
                }

            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
                 {
                    Debug.Log("Time to play MiniGwap1"); 
                   StartCoroutine (TimerCountdown());
                    GameControlsinfo.SetActive(false);


                   

                Scorestart = true;
            
            

            _blockSpawner.SetActive(true);

            _PowerUpSpawner.SetActive(true);

            _LocketSpawner.SetActive(true);
            GameCountdown.SetActive(false);


            

            Scorestart = true;
            Debug.Log(" Spawnstart");
          
                }

        else {

            GameControlsinfo.SetActive(false);
            ScoreText.text = "Score:0";

            Scorestart = true;
            
            

            _blockSpawner.SetActive(true);

            _PowerUpSpawner.SetActive(true);

            _LocketSpawner.SetActive(true);
            GameCountdown.SetActive(false);


          if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Easy")) {
        
               LevelUpText.text = "1/20";

          }


          
          if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Hard")) {
        
               LevelUpText.text = "1/30";
                   

          }  

            Scorestart = true;
            Debug.Log(" Spawnstart");


        }

        }

        
       
        
        /// <summary>
        /// Slow motion before the end screen. The physics step shrinks by the same factor as time
        /// so physics still steps as often per real second, and as WaitForSeconds counts scaled
        /// time the wait lasts RestartTime real seconds. Example: Slowness 10 and RestartTime 2
        /// give timeScale 0.1 and a 0.2-second scaled wait, two real seconds.
        /// </summary>
        IEnumerator RestartLevel(){
            
            
            Time.timeScale = 1f / Slowness;
            Time.fixedDeltaTime /= Slowness;
            yield return new WaitForSeconds (RestartTime /  Slowness);
            
            // Both values are restored before any menu shows, undoing the factor applied above.
            Time.timeScale = 1f;
            Time.fixedDeltaTime *= Slowness;

	
			PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            PlayerPrefs.SetFloat("BigMeUpgradesSave", BigMeupgrades);
            PlayerPrefs.SetFloat("GunMeUpgradesSave", GunMeupgrades);
            PlayerPrefs.SetFloat("BlockBreakUpgradesSave", BlockBreakupgrades);

            // Only MiniGwap1 can succeed here, when TimerCountdown set LevelComplete; any mission
            // scene otherwise shows the shared failure screen, stops spawning and freezes time.
            if (LevelComplete >= 1 && SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap1"))
            {
                MiniGwap1GameComplete();

            }
            
            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap1"))
            {
                
                
                LevelFailed[0].SetActive(true);
                
                _blockSpawner.SetActive(false);
                _PowerUpSpawner.SetActive(false);
                _LocketSpawner.SetActive(false);

                Time.timeScale = 0;

                Debug.Log("MiniGwap1 level failed");
                
            }
            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
            {
                
                LevelFailed[0].SetActive(true);
                
                _blockSpawner.SetActive(false);
                _PowerUpSpawner.SetActive(false);
                _LocketSpawner.SetActive(false);

                Time.timeScale = 0;

                Debug.Log("MiniGwap1 level failed");
                
            }
             else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
            {
                
                LevelFailed[0].SetActive(true);
                
                _blockSpawner.SetActive(false);
                _PowerUpSpawner.SetActive(false);
                _LocketSpawner.SetActive(false);

                Time.timeScale = 0;

                Debug.Log("MiniGwap1 level failed");
                
            }
            
            else {
                
                // Outside missions: the restart menu, which also freezes time, then spawners off.
                ShowRestartMenu();

                _blockSpawner.SetActive(false);
                _PowerUpSpawner.SetActive(false);
                _LocketSpawner.SetActive(false);
                
            }
            
        }
        
       
        /// <summary>
        /// Same slow motion as RestartLevel for 2 real seconds (2 / Slowness scaled), then saves
        /// upgrades, shows the life menu and after 6 more seconds shows the restart menu.
        /// </summary>
        IEnumerator ShowExtraLife (){
            Time.timeScale = 1f / Slowness;
            Time.fixedDeltaTime /= Slowness;
            yield return new WaitForSeconds (2 / Slowness);
            Time.timeScale = 1f;
            Time.fixedDeltaTime *= Slowness;
            
            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            PlayerPrefs.SetFloat("BigMeUpgradesSave", BigMeupgrades);
            PlayerPrefs.SetFloat("GunMeUpgradesSave", GunMeupgrades);
            PlayerPrefs.SetFloat("BlockBreakUpgradesSave", BlockBreakupgrades);

            LifeMenu.SetActive(true);
            

            yield return new WaitForSeconds (6);


            ShowRestartMenu();

            }
        
        
         /// <summary>
         /// Called every frame from Update. Toggles ScoremultiplierLine against
         /// ScoreMultiplierLevel, and in Easy gains one level when score reaches ScoreToNextLevel,
         /// moving the threshold by adding 300, scaling by 1.25 and truncating. Example from 10:
         /// 310 × 1.25 = 387.5, kept as 387; then 687 × 1.25 = 858.75, kept as 858. At most one
         /// level is gained per frame.
         /// </summary>
         public void LevelUp (){
             
             
             if (DifficultyLevel == MaxDifficultyLevel)
             {
                 return;
             }
             
             
             if (DifficultyLevel < ScoreMultiplierLevel)
             {

                ScoremultiplierLine.SetActive(false);

                Debug.Log("score multiplier off");
                 
             }

            if (DifficultyLevel >= ScoreMultiplierLevel)
             {

                ScoremultiplierLine.SetActive(true);


                 
             }
             
             
             if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Easy"))
             {
         if (score >=  ScoreToNextLevel)
         {
             
             ScoreToNextLevel += 300;
                ScoreToNextLevel = (int)(ScoreToNextLevel * 1.25f);
                
                
                DifficultyLevel++;

                // Levels 3, 6, 9, 12, 15, 18 and 20 freeze time, show an interstitial ad and grant
                // a life; ExtraLife sets time back to 1 and starts the 4-second grace.
                if (DifficultyLevel == 3){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 6){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }
                
                if (DifficultyLevel == 9){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 12){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 15){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 18){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 20){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }
                
                
         }
        
             

             // Updates the level counter against the scene's cap.
             if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Easy")) {
        
               LevelUpText.text = (DifficultyLevel) + "/20";

             }

             if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Hard")) {
        
                    LevelUpText.text = (DifficultyLevel) + "/30";

             }     


        }
        


       // Hard follows Easy with a step of 350: from 10, 360 × 1.25 = 450, then 800 × 1.25 = 1000;
       // its ad checkpoints fall on every third level up to 30.
       if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Hard"))
             {
         if (score >=  ScoreToNextLevel)
         {
             
             ScoreToNextLevel += 350;
                ScoreToNextLevel = (int)(ScoreToNextLevel * 1.25f);
                
                
                DifficultyLevel++;

                if (DifficultyLevel == 3){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 6){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }
                
                if (DifficultyLevel == 9){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 12){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 15){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 18){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 21){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 24){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 27){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

                if (DifficultyLevel == 30){
                    Time.timeScale = 0;
                   com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                   ExtraLife();

                 }

             

             if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Easy")) {
        
               LevelUpText.text = (DifficultyLevel) + "/20";

             }

             if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Hard")) {
        
                    LevelUpText.text = (DifficultyLevel) + "/30";

             }     

         }

        }
        
        }
        


        /// <summary>
        /// The base value always goes in, even after game over. While the run is live, levels 6 to
        /// 9 add it once more, 10 to 15 add 1.4 times more, 16 to 20 1.6, 21 to 25 1.8 and 26 up 2.
        /// Example: 10 points at level 12 give 10 + 14 = 24. Each band calls UpdateScore and one
        /// more call follows, so each add also advances the time-based score.
        /// </summary>
        public void AddScore (int newScoreValue) {
            
            score+= newScoreValue;

            Debug.Log("Added to score");
            if (gameOver == true)
            {
                return;
            }
            
            
            if (DifficultyLevel <= 5) {
                Debug.Log("level under 5");
                UpdateScore();
                


                }
           else if (DifficultyLevel <= 9) {
            score+= newScoreValue;
                Debug.Log("score multiplier <9");
                UpdateScore();
                


                }
            

            else if(DifficultyLevel <= 15)
                {
                    score+= newScoreValue * 1.4f;
                    Debug.Log("score multiplier <15");
                    UpdateScore();
                    

               }   
              else if(DifficultyLevel <= 20)
                {
                    score+= newScoreValue * 1.6f;
                    Debug.Log("score multiplier <20");
                    UpdateScore();
                    

               }   
               
               else if(DifficultyLevel <= 25)
                {
                    score+= newScoreValue * 1.8f;
                    Debug.Log("score multiplier 21-30");
                    UpdateScore();
                    

               }
              else if(DifficultyLevel >= 26)
                {

                    score+= newScoreValue * 2;
                    Debug.Log("score multiplier 26+");
                    UpdateScore();
                }
            
            UpdateScore();
            
        }
        
            /// <summary>
            /// Switches UpdateScore to ScoreMultiplierValue points per second until
            /// ScoreMultplierOff.
            /// </summary>
            public void ScoreMultplierOn()
        {
            scoreMultplierinfo++;

        scoreMultplier = true;

        Debug.Log("lscoreMultplier = true");
        }

        public void ScoreMultplierOff()
        {

        scoreMultplier = false;
            Debug.Log("lscoreMultplier = false");
        }
        
        /// <summary>
        /// One pickup: plays SFX 1, adds 1, refreshes the text and saves at once.
        /// </summary>
        public void AddLockets()
        {
	_SFX [1].Play ();
	    Debug.Log("gwap play sound");
            
            Lockets += 1;
            UpdateLockets();
            Debug.Log("Lockets updated");
           
           
            PlayerPrefs.SetFloat("Lockets", Lockets);
            
            
        }
        
        

        /// <summary>
        /// Subtracts and saves with no lower bound: a price above the balance leaves it negative.
        /// </summary>
        public void SpendLockets (int price) {
            
            Lockets -= price;

            PlayerPrefs.SetFloat("Lockets", Lockets);

        }
       /// <summary>
       /// Larger pickup: plays SFX 2, adds 50 and saves.
       /// </summary>
       public void UltimateAddLockets()
        {
	_SFX [2].Play ();
	Debug.Log("ultimategwap play sound");
            
            
            Lockets += 50;
            UpdateLockets();
            Debug.Log("Lockets + 50");

            
           
           
            PlayerPrefs.SetFloat("Lockets", Lockets);
            
            
        }   
        
        
        
        /// <summary>
        /// Adds 10 but writes only when the stored balance is lower than the new one. Example:
        /// stored 40 and field 30 become 40, which is not higher, so nothing is written.
        /// </summary>
        public void AddRewardLockets()
        {
            
            Lockets += 10;
            UpdateLockets();
            Debug.Log("lockets updated");
            
            
             if (PlayerPrefs.GetFloat("Lockets") < Lockets)
                    {
                        PlayerPrefs.SetFloat("Lockets", Lockets);
                    }
           
        }       

       
        
        /// <summary>
        /// Copies the count from the shop, refreshes the shop menu, then saves unless the count is
        /// 5 or more, in which case the saved value stays at its last write.
        /// </summary>
        public void MinimeUPgradessave () {

            MiniMeupgrades = _shopscript.MiniMeupgrades;
            _shopscript.UpdateShopMEnu();

            if (MiniMeupgrades >= 5)
        
                    {
            
                

                return;
                    }

            PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            Debug.Log("minimeupgrades add 1 and save float");
                 
        }
        
        /// <summary>
        /// Saves this class's own BigMeupgrades without reading the shop's count; skipped at 5 or
        /// more.
        /// </summary>
        public void BigmeUPgradessave () {

            _shopscript.UpdateShopMEnu();

            if (BigMeupgrades >= 5)
        
                    {
            
                

                return;
                    }

            PlayerPrefs.SetFloat("BigMeUpgradesSave", BigMeupgrades);
            Debug.Log("Bigmeupgrades add 1 and save float");
                 
        }

        /// <summary>
        /// Same as BigmeUPgradessave, for GunMeupgrades.
        /// </summary>
        public void GunmeUPgradessave () {

            _shopscript.UpdateShopMEnu();

            if (GunMeupgrades >= 5)
        
                    {
            
                

                return;
                    }

            PlayerPrefs.SetFloat("GunMeUpgradesSave", GunMeupgrades);
            Debug.Log("Gunmeupgrades add 1 and save float");
                 
        }

        /// <summary>
        /// Same as BigmeUPgradessave, for BlockBreakupgrades.
        /// </summary>
        public void BlockBreakUPgradessave () {

            _shopscript.UpdateShopMEnu();

            if (BlockBreakupgrades >= 5)
        
                    {
            
                

                return;
                    }

            PlayerPrefs.SetFloat("BlockBreakUpgradesSave", BlockBreakupgrades);
            
            Debug.Log("BlockBreakupgrades add 1 and save float");
                 
        }
        
        
        /// <summary>
        /// Once Scorestart is set, adds rate × Time.deltaTime in the Easy and Hard scenes only,
        /// saving the high score whenever it is passed. Easy rates per second: 4 up to level 5, 5
        /// up to 9, 6 up to 14, 7 up to 19, 8 up to 24, 9 up to 30; Hard: 6, 6.5, then 7. Above
        /// level 30 nothing is added. Example: Easy, level 3, 60 frames per second adds about 0.067
        /// a frame.
        /// </summary>
        void UpdateScore () {

            if (Scorestart == true)
            { 
                if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Easy"))
            {
           
                if (scoreMultplier == true)
                {

                    // The score multiplier overrides the level rate whatever the level; the text
                    // shows the score truncated to an int.
                    score += Time.deltaTime * ScoreMultiplierValue;
                    ScoreText.text = "" + (int)score;
                    if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                    { 
                     PlayerPrefs.SetFloat("HIGHSCORE", score);
                    }
                    Debug.Log("score multiplier Line Active");
       
            
                    }

                    else if (DifficultyLevel <= 5)
                    {
                            score += Time.deltaTime * 4;
                            ScoreText.text = "" + (int)score;
                            Debug.Log("score multiplier 1-5");

                      if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                    {
                        PlayerPrefs.SetFloat("HIGHSCORE", score); // save the highscore if its is higher than the current highscore
         
                      
                    }            
       
            
                    }

                    else if (DifficultyLevel <= 9)
                    {
                            score += Time.deltaTime * 5;
                            ScoreText.text = "" + (int)score;
                            Debug.Log("less than level10");

                             if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                    {
                        PlayerPrefs.SetFloat("HIGHSCORE", score); // save the highscore if its is higher than the current highscore
         
                      
                    }
       
                    }

                    else if (DifficultyLevel <= 14)
                    {
                            score += Time.deltaTime * 6;
                            ScoreText.text = "" + (int)score;
                            Debug.Log("score multiplier 11-20");
                            if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                    {
                        PlayerPrefs.SetFloat("HIGHSCORE", score); // save the highscore if its is higher than the current highscore
         
                      
                    }
       
                    }

                    else if (DifficultyLevel <= 19)
                    {
                            score += Time.deltaTime * 7;
                            ScoreText.text = "" + (int)score;
                            Debug.Log("score multiplier 21-30");
                            if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                    {
                        PlayerPrefs.SetFloat("HIGHSCORE", score); // save the highscore if its is higher than the current highscore
         
                      
                    }
       
                    }

                    else if (DifficultyLevel <= 24)
                    {
                            score += Time.deltaTime * 8;
                            ScoreText.text = "" + (int)score;
                            Debug.Log("score multiplier 21-30");
                            if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                    {
                        PlayerPrefs.SetFloat("HIGHSCORE", score); // save the highscore if its is higher than the current highscore
         
                      
                    }
       
                    }

                    else if (DifficultyLevel <= 30)
                    {
                            score += Time.deltaTime * 9;
                            ScoreText.text = "" + (int)score;
                            Debug.Log("score multiplier 21-30");
                            if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                    {
                        PlayerPrefs.SetFloat("HIGHSCORE", score); // save the highscore if its is higher than the current highscore
         
                      
                    }
       
                    }
       
            }

            // Hard uses the same structure with slower growth after level 9.
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Hard"))
            {
           
                if (scoreMultplier == true)
                {

                    score += Time.deltaTime * ScoreMultiplierValue;
                    ScoreText.text = "" + (int)score;
                    if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                    { 
                     PlayerPrefs.SetFloat("HIGHSCORE", score);
                    }
                    Debug.Log("score multiplier Line Active");
       
            
                    }

                    else if (DifficultyLevel <= 5)
                    {
                            score += Time.deltaTime * 6;
                            ScoreText.text = "" + (int)score;
                            Debug.Log("score multiplier 1-5");

                    if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                    { 
                        PlayerPrefs.SetFloat("HIGHSCORE", score);
                        }
       
            
                    }

                    else if (DifficultyLevel <= 9)
                    {
                            score += Time.deltaTime * 6.5f;
                            ScoreText.text = "" + (int)score;
                            Debug.Log("less than level10");

                             if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                             { 
                                  PlayerPrefs.SetFloat("HIGHSCORE", score);
                             }
       
                    }

                    else if (DifficultyLevel <= 14)
                    {
                            score += Time.deltaTime * 7;
                            ScoreText.text = "" + (int)score;
                            Debug.Log("score multiplier 11-20");
                            if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                            { 
                                   PlayerPrefs.SetFloat("HIGHSCORE", score);
                            }
       
                    }

                    else if (DifficultyLevel <= 19)
                    {
                            score += Time.deltaTime * 7;
                            ScoreText.text = "" + (int)score;
                            Debug.Log("score multiplier 21-30");
                            if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                            { 
                                 PlayerPrefs.SetFloat("HIGHSCORE", score);
                            }
       
                    }

                    else if (DifficultyLevel <= 24)
                    {
                            score += Time.deltaTime * 7;
                            ScoreText.text = "" + (int)score;
                            Debug.Log("score multiplier 21-30");
                            if (PlayerPrefs.GetFloat("HIGHSCORE") < score) 
                            { 
                                 PlayerPrefs.SetFloat("HIGHSCORE", score);
                            }
       
                    }

                    else if (DifficultyLevel <= 30)
                    {
                            score += Time.deltaTime * 7;
                            ScoreText.text = "" + (int)score;
                            Debug.Log("score multiplier 21-30");
                            if (PlayerPrefs.GetFloat("HIGHSCORE") < score)
                    {
                        PlayerPrefs.SetFloat("HIGHSCORE", score); // save the highscore if its is higher than the current highscore
         
                      
                    }
       
                    }
       
            }
            }
            


        }

        /// <summary>
        /// Called every frame by Update, so the text also shows changes made by methods that do not
        /// call it, such as the purchases.
        /// </summary>
        void UpdateLockets () {
            
            LocketText.text = "" + Lockets;
           
        }
        
           
           /// <summary>
           /// While set, EndGame and GameOver ignore deaths; BlockBreakerDeactivate or
           /// TurnOffBlockBreacker clear it.
           /// </summary>
           public void BlockBreakerActivate () {


            BlockBreaker = true;

            
            
            Debug.Log("Game Controller block breaker ativate");
            
            
             }
         public void BlockBreakerDeactivate () {
            BlockBreaker = false;
           Debug.Log("Game Controller block breaker");
            
             }
            
             /// <summary>
             /// Waits BlockBreakerTime scaled seconds, so the timer stops during pauses.
             /// </summary>
             IEnumerator TurnOffBlockBreacker (){

                yield return new WaitForSeconds(BlockBreakerTime);


              BlockBreaker = false;
                
            }
        

        
        
            /// <summary>
            /// Resumes play after a life or at a mission start: shows the countdown, sets time to 1
            /// and starts the 4-second grace. Mission scenes hide the mission screen; elsewhere the
            /// life menu is hidden and, when LifeBought is set, 50 Lockets are charged and saved.
            /// </summary>
            public void ExtraLife() {
                
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap1"))
            {
                MissionStartScreen.SetActive(false); 


          
           GameCountdown.SetActive(true);
            Time.timeScale = 1;

            StartCoroutine(NewLifeTime());
            }

            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
            {
               MissionStartScreen.SetActive(false); 

          
           GameCountdown.SetActive(true);
            Time.timeScale = 1;

            StartCoroutine(NewLifeTime());
            }

            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
            {
                MissionStartScreen.SetActive(false); 


          
           GameCountdown.SetActive(true);
            Time.timeScale = 1;

            StartCoroutine(NewLifeTime());
            }

            else{

            LifeMenu.SetActive(false);
            GameCountdown.SetActive(true);
            Time.timeScale = 1;

            StartCoroutine(NewLifeTime());
            if (LifeBought == true)
            {
                Lockets -= 50;
                PlayerPrefs.SetFloat("Lockets", Lockets);
                LifeBought = false;
                Debug.Log("life is bought - 50");
                                
            }

            }
            
            }
        
            /// <summary>
            /// Buys a life for 50 Lockets: below 50 nothing happens; at 50 or more ExtraLife
            /// charges it. Example: 120 leaves 70.
            /// </summary>
            public void LifehisBought()
            {
                if (Lockets < 50)
                {
                    return;
                }
                
                if (Lockets >= 50)
                {
                    LifeBought = true;
                    ExtraLife();
                    
                }
            }
            /// <summary>
            /// NewLife blocks EndGame for 4 scaled seconds. In mission scenes the grace ends by
            /// starting play through TimeToPlay, which is how a mission begins after ExtraLife
            /// hides its start screen.
            /// </summary>
            IEnumerator NewLifeTime ()
            {

            NewLife = true;
            yield return new WaitForSeconds(4);

            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap1"))
                {
                    TimeToPlay();

                }
                 if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
                {
                    TimeToPlay();

                }
                  if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
                {
                    TimeToPlay();

                }
                
                NewLife = false;


            }
            
            /// <summary>
            /// Counts an ad life and requests a rewarded video with argument 2; VideoAdsCallBack
            /// grants the life only when this count is exactly 1.
            /// </summary>
            public void ExtraLifeAd() {
        
            _ExtraLife++;
                com.brirevio.ad.BrireVioAds.getInstance().loadVideoAds(2);
             
                LifeBought = false;
                Debug.Log("Advertisment for Life Played");
        }
        
        /// <summary>
        /// After 1 second loops for as long as the scene lives: Life true for 2 scaled seconds,
        /// false for 1, a 3-second cycle that stops while time is 0.
        /// </summary>
        IEnumerator LifeOnLifeOff() {

            yield return new WaitForSeconds(1);

            while (true){
                Life = true;
            Debug.Log("life is false");
        
            yield return new WaitForSeconds(2);
            Life = false;
            Debug.Log("life is true");

            yield return new WaitForSeconds(1);

            }
            
        }

        


        /// <summary>
        /// Reloads the current scene, showing an interstitial first only while AdsisReady is in its
        /// true phase.
        /// </summary>
        public void ShowAd() {

            if (AdsisReady == true){
                com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
                    com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                   
            }
            if (AdsisReady == false){
            
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);

        }
            
        }

        
        
             /// <summary>
             /// Adds 10 Lockets and always saves, unlike AddRewardLockets.
             /// </summary>
             public void AddRewardCoins()
        {
            
            Lockets += 10;

            PlayerPrefs.SetFloat("Lockets", Lockets);
            
        }
        
        /// <summary>
        /// Requests a rewarded video with argument 1; the payout happens in VideoAdsCallBack.
        /// </summary>
        public void PlayAdtoGainCoins()
        { 
            com.brirevio.ad.BrireVioAds.getInstance().loadVideoAds(1);
	
        }
	/// <summary>
	/// Plays the video once the load has succeeded.
	/// </summary>
	public void VideoAdsLoadSuccess()
	{
		com.brirevio.ad.BrireVioAds.getInstance().videoAds();
	}
	/// <summary>
	/// Picks the reward from _ExtraLife: exactly 1 means ExtraLifeAd came first, so it becomes 2
	/// and a life is granted; any other value pays 10 Lockets and saves. Example: PlayAdtoGainCoins
	/// at _ExtraLife 0 pays coins, and in mission scenes 10 always pays coins.
	/// </summary>
	public void VideoAdsCallBack()
	{
		
		if(_ExtraLife == 1){
			_ExtraLife++;
			ExtraLife();
		} else {
			Lockets += 10;

			PlayerPrefs.SetFloat("Lockets", Lockets);
		}
	}


        /// <summary>
        /// Another death handler: ignored during BlockBreaker, only freezes time while Life is on,
        /// otherwise ends the run, freezes time and saves a higher score, without RestartLevel or a
        /// menu.
        /// </summary>
        public void GameOver(){
           
            if (BlockBreaker)
            {
                return;
            }
            
            
            if (Life == true)
                {

                Time.timeScale = 0;
                



            }


            else {
                          gameOver = true;
                        Debug.Log("isdead");

                        Time.timeScale = 0;


                          if (PlayerPrefs.GetFloat("HIGHSCORE") < score) // lets say this is a game over function
                    {
                        PlayerPrefs.SetFloat("HIGHSCORE", score); // save the highscore if its is higher than the current highscore
         
                      
                    }
                          
                          }
            
        }

        /// <summary>
        /// The three purchases add 200, 500 and 1500 Lockets and save.
        /// </summary>
        public void Purchase40()
        {
            Lockets += 200;
            PlayerPrefs.SetFloat("Lockets", Lockets);
            Debug.Log("purchase200");

        }

        public void Purchase100()
        {
             Lockets += 500; 
             PlayerPrefs.SetFloat("Lockets", Lockets);
             Debug.Log("purchase500");

        }
        
       public void Purchase250()
        {
             Lockets += 1500; 
             PlayerPrefs.SetFloat("Lockets", Lockets);
             Debug.Log("purchase1500");

        }
       
        /// <summary>
        /// IAPMenu is shown and hidden without touching time or other menus.
        /// </summary>
        public void CloseIAp()
        {
          
            IAPMenu.SetActive(false);

        }

        public void ShowIAP()
        {
          
            IAPMenu.SetActive(true);

        }
        
        /// <summary>
        /// Loads Easy, hides the start menu and resumes time.
        /// </summary>
        public void PlayGame () {
            
            SceneManager.LoadScene("Easy", LoadSceneMode.Single);

            StartMenu.SetActive(false);

            Time.timeScale = 1f;

            GameGo();
           
        }

        /// <summary>
        /// Shows an interstitial, then pauses: Pausemenu set, shop script disabled, time frozen.
        /// </summary>
        public void ShowPauseMenu()
        {
		com.brirevio.ad.BrireVioAds.getInstance().loadInterstitialAds();
		com.brirevio.ad.BrireVioAds.getInstance().interstitialAds();
            
         
                Pausemenu = true;
               _shopscript.enabled = false;
                Time.timeScale = 0f;
            
            PauseMenu.SetActive(true);
            
            _shopscript.enabled =  false;

            Debug.Log("shopscript on and off");
            
            
        }

        /// <summary>
        /// Resumes time and hides the menu; the shop script stays disabled and Pausemenu stays set,
        /// so ShowStartMenu later takes its restart path.
        /// </summary>
        public void HidePauseMenu()
        {
           
           Time.timeScale = 1f;

            PauseMenu.SetActive(false);
        }

        /// <summary>
        /// After 1 second loops for as long as the scene lives: AdsisReady false for 2 scaled
        /// seconds, true for 1.
        /// </summary>
        IEnumerator ShowAdsInTime()
        {
            yield return new WaitForSeconds(1);
            


            while (true){
                AdsisReady = false;
            Debug.Log("Ads ready");
        
            yield return new WaitForSeconds(2);
            AdsisReady = true;
            Debug.Log("Ads not ready");

            yield return new WaitForSeconds(1);

            }
            
        }

        
        
           /// <summary>
           /// Saves music volume and the sound flag, then reloads the current scene; when
           /// AdsisReady is true it also freezes time first, which the new scene's Start undoes
           /// through GameGo.
           /// </summary>
           public void RestartGame () {
            

                if (AdsisReady == true)
                {

                    Time.timeScale = 0;

                PlayerPrefs.SetFloat("musicVolume", _BGMusic.volume);

                PlayerPrefs.SetInt("soundon", soundisOn ? 1 : 0);

                Debug.Log("save start menu");
            
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                    
                }
                
                
               if (AdsisReady == false){


                PlayerPrefs.SetFloat("musicVolume", _BGMusic.volume);

                PlayerPrefs.SetInt("soundon", soundisOn ? 1 : 0);

                Debug.Log("save start menu");

                SceneManager.LoadScene(SceneManager.GetActiveScene().name);

               }
            
        }

        
            
            
        /// <summary>
        /// Saves upgrades, audio and shop prefs, then calls ShowAd, which asks to reload the
        /// current scene, and MainMenu, which asks for the Menu scene.
        /// </summary>
        public void FromGametoMenu () {
            

                PlayerPrefs.SetFloat("MiniMeUpgradesSave", MiniMeupgrades);
            PlayerPrefs.SetFloat("BigMeUpgradesSave", BigMeupgrades);
            PlayerPrefs.SetFloat("GunMeUpgradesSave", GunMeupgrades);
            PlayerPrefs.SetFloat("BlockBreakUpgradesSave", BlockBreakupgrades);

                PlayerPrefs.SetFloat("musicVolume", _BGMusic.volume);

          
                PlayerPrefs.SetInt("soundon", soundisOn ? 1 : 0);

                _shopscript.SaveshopPrefs();


            ShowAd();
            MainMenu();
            
        }
        
        
        /// <summary>
        /// Replaces every open scene with Menu.
        /// </summary>
        public void MainMenu () {
            
            SceneManager.LoadScene("Menu", LoadSceneMode.Single);
            
        }
        
        /// <summary>
        /// Hides the player, freezes time, shows the restart menu and sets Restartmenu, which the
        /// start and shop menu methods use to return there.
        /// </summary>
        public void ShowRestartMenu () { 
            
           Playerobject.SetActive(false);

            Time.timeScale = 0f;

            RestartMenu.SetActive(true);
            

            Restartmenu = true;
}

        
        /// <summary>
        /// From the restart menu, swaps it for the start menu; after any pause, reloads through
        /// RestartGame; otherwise freezes time and swaps the pause menu for the start menu.
        /// </summary>
        public void ShowStartMenu () {
            
            if (Restartmenu == true)
            {
                StartMenu.SetActive(true);

                RestartMenu.SetActive(false);
                
                mainMenu = false;


            }

             else if (Pausemenu == true)
            {

                RestartGame();
                
            }
            
            else{

                Time.timeScale = 0;

                StartMenu.SetActive(true);

                PauseMenu.SetActive(false);
            }
            
        }

        /// <summary>
        /// Resumes time and hides the start menu; when it was reached from the restart menu, that
        /// menu shows again.
        /// </summary>
        public void HideStartMenu () {

            Time.timeScale = 1;
            StartMenu.SetActive(false);
                
                
            if (Restartmenu == true)
            {
                StartMenu.SetActive(false);

                RestartMenu.SetActive(true);
                
                mainMenu = false;


            }
            
        }

        /// <summary>
        /// With mainMenu set it reloads the scene; otherwise it opens the upgrade screen, and from
        /// the restart menu also sets mainMenu.
        /// </summary>
        public void ShowShopMenu () {
            if (mainMenu == true)
            {

                

                RestartGame();
            }

            else if (Restartmenu == true)
            {   


                Upgrademenuscreen.SetActive(true);

                mainMenu = true;
            
            }


            
            else{


                Upgrademenuscreen.SetActive(true);
                
                
            }
            
        }
        
        /// <summary>
        /// Opens the shop from the start menu, setting mainMenu so HideShopMenu returns there; from
        /// the restart menu it also hides that menu and clears mainMenu.
        /// </summary>
        public void ShowShopMenuMainMenu () {

            mainMenu = true;

                StartMenu.SetActive(false);

                ShopMenu.SetActive(true);

            
           if (Restartmenu == true)
            {
                ShopMenu.SetActive(true);

                RestartMenu.SetActive(false);

                mainMenu = false;


            }
            
            
        }

        /// <summary>
        /// Returns to the restart menu first, then the start menu when mainMenu is set, otherwise
        /// the pause menu. Going back to the restart menu sets mainMenu, so a later ShowShopMenu
        /// reloads the scene.
        /// </summary>
        public void HideShopMenu () {


            if (Restartmenu == true)
            {
                ShopMenu.SetActive(false);

                RestartMenu.SetActive(true);

                mainMenu = true;


            }

            else  if (mainMenu == true){

                ShopMenu.SetActive(false);
            
                StartMenu.SetActive(true);
            
                mainMenu = false;
            }
            
            else if (mainMenu == false)
            {
                ShopMenu.SetActive(false);
                
                PauseMenu.SetActive(true);
            }
            
            
        }
        
         /// <summary>
         /// In the Menu scene each overlay hides MissionsButton while open and shows it again on
         /// close.
         /// </summary>
         public void PowerUpinfoScreen () {
           
           if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Menu"))
           {
               MissionsButton.SetActive(false);

           }
           
            PowerUpinfo.SetActive(true);
           

        }
        public void PowerUpinfoScreenClose () {

                        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Menu"))
           {
               MissionsButton.SetActive(true);

           }

             PowerUpinfo.SetActive(false);
           

        }
         public void PowerUpinfoScreenpage2 () {
            
            PowerUpinfo.SetActive(false);
            PowerUpinfo2.SetActive(true);

             if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Menu"))
           {
            MissionsButton.SetActive(false);
           }            

        }

          public void PowerUpinfoScreenpage3 () {

            PowerUpinfo.SetActive(false);
            PowerUpinfo2.SetActive(false);
            PowerUpinfo3.SetActive(true);

             if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Menu"))
           {

            MissionsButton.SetActive(false);
           }


        }
         /// <summary>
         /// Back from page 2 to page 1; the missions button stays hidden while any page is open.
         /// </summary>
         public void PowerUpinfoScreenpage2Close () {
            PowerUpinfo.SetActive(true);
            PowerUpinfo2.SetActive(false);

			if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Menu"))
           {


            MissionsButton.SetActive(false);
           }

        }
         /// <summary>
         /// Back from page 3 to page 2, also setting time to 1.
         /// </summary>
         public void PowerUpinfoScreenpage3Close () {
            PowerUpinfo.SetActive(false);
            PowerUpinfo2.SetActive(true);
            PowerUpinfo3.SetActive(false);

			if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Menu"))
           {


            MissionsButton.SetActive(false);
           }

            Time.timeScale = 1f;


        }
        /// <summary>
        /// Closes all three pages, restores the missions button in the Menu scene and resumes time.
        /// </summary>
        public void PowerUpinfoScreenpagesClose () {

            PowerUpinfo.SetActive(false);
            PowerUpinfo2.SetActive(false);
            PowerUpinfo3.SetActive(false);

             if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Menu"))
           {
            MissionsButton.SetActive(true);
           }

            Time.timeScale = 1f;


        }
        
        
        /// <summary>
        /// Pauses every time it opens; its close method resumes.
        /// </summary>
        public void ScoreMultiplierinfoScreen () {
        
            
            ScoreMultiplierinfo.SetActive(true);

            Time.timeScale = 0f;
        
    }

        public void ScoreMultiplierinfoScreenClose () {

            
             ScoreMultiplierinfo.SetActive(false);

            Time.timeScale = 1f;

        }
        
        
        /// <summary>
        /// Opens only on the first request per scene: the counter goes 1, 2, 3 and only 1 passes,
        /// so later requests leave time running.
        /// </summary>
        public void LocketinfoScreen () {

            LocketInfoAmount++;

            if (LocketInfoAmount <= 1)
            {
                
            Locketinfo.SetActive(true);
            

            Time.timeScale = 0f;
            }
        
    }

        /// <summary>
        /// Resumes time whatever the time scale was before the popup opened.
        /// </summary>
        public void LocketinfoScreenClose () {

            
             Locketinfo.SetActive(false);

            Time.timeScale = 1f;

        }

        /// <summary>
        /// Same first-request-only pattern, for the block-hit popup.
        /// </summary>
        public void BlockhitinfoScreen () {

            BlockHitInfoAmount++;


            if (BlockHitInfoAmount <= 1)
            {
                
            BlockHitInfo.SetActive(true);
            

            Time.timeScale = 0f;
            }
            
    }

        public void BlockhitinfoScreenClose () {

            
             BlockHitInfo.SetActive(false);

            Time.timeScale = 1f;

        }

        /// <summary>
        /// Same first-request-only pattern, for the MiniMe popup.
        /// </summary>
        public void MiniMehitinfoScreen () {

            MiniMeinfo++;

            if (MiniMeinfo <= 1)
            {
                
            MiniMeInfo.SetActive(true);
            

            Time.timeScale = 0f;
            }
        
    }

        public void MiniMeinfoScreenClose () {

            
             MiniMeInfo.SetActive(false);

            Time.timeScale = 1f;

        }

        /// <summary>
        /// Same first-request-only pattern, for the BigMe popup.
        /// </summary>
        public void BigMehitinfoScreen () {

            BigMeinfo++;

            if (BigMeinfo <= 1)
            {
                
            BigMeInfo.SetActive(true);
            

            Time.timeScale = 0f;
            }
        
    }

        public void BigMeinfoScreenClose () {

            
             BigMeInfo.SetActive(false);

            Time.timeScale = 1f;

        }
        
        /// <summary>
        /// Same first-request-only pattern, for the GunMe popup.
        /// </summary>
        public void GunMehitinfoScreen () {

            GunMeinfo++;

            if (GunMeinfo <= 1)
            {
                
            GunMeInfo.SetActive(true);
            

            Time.timeScale = 0f;
            }
        
    }

        public void GunMeinfoScreenClose () {

            
             GunMeInfo.SetActive(false);

            Time.timeScale = 1f;

        }
        /// <summary>
        /// Same first-request-only pattern, for the block-breaker popup.
        /// </summary>
        public void BlockbreakerhitinfoScreen () {

            BlockBreakerinfo++;

            if (BlockBreakerinfo <= 1)
            {
                
            BlockBreakerInfo.SetActive(true);
            

            Time.timeScale = 0f;
            }
        
    }

        public void BlockBreakerinfoScreenClose () {

            
             BlockBreakerInfo.SetActive(false);

            Time.timeScale = 1f;

        }
        
        

         /// <summary>
         /// Opens the upgrade screen, hiding the missions button in the Menu scene.
         /// </summary>
         public void ShowUpgradescreen () {
           
           if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Menu"))
           {
               MissionsButton.SetActive(false);
           }

            Upgrademenuscreen.SetActive(true);
           

        }
        public void CloseUpgradescreen () {

            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Menu"))
           {
            MissionsButton.SetActive(true);
           }
             
            Upgrademenuscreen.SetActive(false);
           

        }

         /// <summary>
         /// Opens the icons screen, hiding the missions button in the Menu scene.
         /// </summary>
         public void ShowIconsscreen () {
           
            IconsMenuScreen.SetActive(true);
            
			if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Menu"))
           {

            MissionsButton.SetActive(false);
           }
           

        }
        public void CloseIconsscreen () {

            IconsMenuScreen.SetActive(false);
            
			if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Menu"))
           {

            MissionsButton.SetActive(true);
           }

        }
		
		/// <summary>
		/// The mission screen is shown and hidden here; in mission scenes ExtraLife also hides it
		/// when play starts.
		/// </summary>
		public void ShowMissionsMenu()
		{
			MissionStartScreen.SetActive(true);
		}
		
		
		public void CloseMissiomMenu()
		{
			MissionStartScreen.SetActive(false);

		}

		/// <summary>
		/// Reloads saved progress, writes it back so the key exists, then sets the mission icons.
		/// </summary>
		public void PlayMission()
		{

				MiniGwapLevel = PlayerPrefs.GetFloat("MiniGwapLevels", MiniGwapLevel);
				
				PlayerPrefs.SetFloat("MiniGwapLevels", MiniGwapLevel);


			// At 0: first mission icon with both locks; at 1: second icon with only the second
			// lock; at 2: third icon with no locks. Other values, such as 3 after the third
			// mission, match no case and leave the icons as they are.
			if (MiniGwapLevel == 0)
			{
				MiniGwapLevelIcon[0].SetActive(true);

				MiniGwaapLevelLockedIcon[0].SetActive(true);
				MiniGwaapLevelLockedIcon[1].SetActive(true);
                PlayerPrefs.SetFloat("MiniGwapLevels", MiniGwapLevel);
				Debug.Log(" MiniGwapLevel = 0");

			}

			 if ( MiniGwapLevel== 1)
			{
				MiniGwapLevelIcon[1].SetActive(true);
				
				MiniGwapLevelIcon[0].SetActive(false);

				MiniGwaapLevelLockedIcon[0].SetActive(false);
				MiniGwaapLevelLockedIcon[1].SetActive(true);
                PlayerPrefs.SetFloat("MiniGwapLevels", MiniGwapLevel);
				Debug.Log("LevelUp 2 unlocked");

			}

			 if (MiniGwapLevel == 2)
			{
				MiniGwapLevelIcon[2].SetActive(true);

				MiniGwapLevelIcon[0].SetActive(false);
				MiniGwapLevelIcon[1].SetActive(false);

				MiniGwaapLevelLockedIcon[0].SetActive(false);
				MiniGwaapLevelLockedIcon[1].SetActive(false);
                PlayerPrefs.SetFloat("MiniGwapLevels", MiniGwapLevel);
			}

		}


			/// <summary>
			/// Each loads its mission scene, whose Start sets the timer and the mission screen.
			/// </summary>
			public void Mission1 () {
           
            
            SceneManager.LoadScene("MiniGwap1", LoadSceneMode.Single);
        
		}

			public void Mission2 () {
           
           
            SceneManager.LoadScene("MiniGwap2", LoadSceneMode.Single);
        
		}

			public void Mission3 () {
           
            
            SceneManager.LoadScene("MiniGwap3", LoadSceneMode.Single);
        
		}

		/// <summary>
		/// Zeroes music and all seven SFX volumes, pauses the music, sets both flag pairs to off
		/// and saves everything.
		/// </summary>
		public void MuteSound()
        {
            Mute.SetActive(true);
             Playsound.SetActive(false);
            _BGMusic.volume = 0;
            _BGMusic.Pause();
            
            _SFX[0].volume = 0;
            _SFX[1].volume = 0;
                _SFX[2].volume = 0;
                    _SFX[3].volume = 0;
                        _SFX[4].volume = 0;
                _SFX[5].volume = 0;
                    _SFX[6].volume = 0;

            SoundisOff = true;
            soundisOn = false;

            SFXisOn = false;
            SFXisOff = true;

            PlayerPrefs.SetInt("SFXon", SFXisOn ? 1 : 0);

            
            PlayerPrefs.SetFloat("musicVolume", _BGMusic.volume);

            PlayerPrefs.SetInt("soundon", soundisOn ? 1 : 0);
          
            
            // These seven writes share one key, so only the last, _SFX[6]'s volume, is kept; Start
            // later copies it to every SFX source.
            PlayerPrefs.SetFloat("SFXVolume", _SFX[0].volume);
            PlayerPrefs.SetFloat("SFXVolume", _SFX[1].volume);
                PlayerPrefs.SetFloat("SFXVolume", _SFX[2].volume);
                    PlayerPrefs.SetFloat("SFXVolume", _SFX[3].volume);
                        PlayerPrefs.SetFloat("SFXVolume", _SFX[4].volume);
                PlayerPrefs.SetFloat("SFXVolume", _SFX[5].volume);
                    PlayerPrefs.SetFloat("SFXVolume", _SFX[6].volume);

                    PlayerPrefs.Save();
            
        }
        /// <summary>
        /// Restarts the music, sets each source's volume, sets both flag pairs to on and saves.
        /// </summary>
        public void PlaySound()
        {
            Mute.SetActive(false);
             Playsound.SetActive(true);
            
            
            _BGMusic.Play();
            _BGMusic.volume = 90;
            
            _SFX[0].volume = 100;
            _SFX[1].volume = 0.4f;
                _SFX[2].volume = 0.4f;
                    _SFX[3].volume = 100;
                        _SFX[4].volume = 100;
                _SFX[5].volume = 100;
                    _SFX[6].volume = 100;
            
            SoundisOff = false;
            soundisOn = true;

            SFXisOn = true;
            SFXisOff = false;
            
            
            PlayerPrefs.SetFloat("musicVolume", _BGMusic.volume);

          PlayerPrefs.SetInt("soundon", soundisOn ? 1 : 0);

          PlayerPrefs.SetInt("SFXon", SFXisOn ? 1 : 0);
          
          // As in MuteSound only the last write, _SFX[6]'s volume, is kept, and Start copies it to
          // all seven sources, including 1 and 2, which are set to 0.4 here.
          PlayerPrefs.SetFloat("SFXVolume", _SFX[0].volume);
            PlayerPrefs.SetFloat("SFXVolume", _SFX[1].volume);
                PlayerPrefs.SetFloat("SFXVolume", _SFX[2].volume);
                    PlayerPrefs.SetFloat("SFXVolume", _SFX[3].volume);
                        PlayerPrefs.SetFloat("SFXVolume", _SFX[4].volume);
                PlayerPrefs.SetFloat("SFXVolume", _SFX[5].volume);
                    PlayerPrefs.SetFloat("SFXVolume", _SFX[6].volume);
                    
                    
                    PlayerPrefs.Save();
        }

    }
