/*
 * Drives one falling block. Each frame it picks a fall speed from the active scene and the game
 * manager's difficulty level, sets the Rigidbody2D velocity, and switches its collider and lives
 * text from game manager and player state. Bolt triggers call DamageTaken, which counts hits,
 * plays a sound, spawns a pooled hit effect and updates the remaining-hits text. On the final hit
 * it awards score and sets DeadBlock, and Update then deactivates the object. Touching the player
 * instead deactivates the block after a short delay chosen by the player's BlockBreakerDestroy
 * flag. Start must run first, since it finds the GameManager and PlayerController that Update
 * reads every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Block : MonoBehaviour
{
    GameObject _Block;
    public float GravityScale;
    Rigidbody2D rb;
    public bool freezeRotation;
    public float speed;
    public float velocity;
    public float NextFall;
    public float FallTime;
    public float FadeTime;


    public float max = 1f;
    public float Fadespeed = 5f;
    public int DifficultyLevel = 1;

    /// <summary>
    /// Hit counter that starts at 1 and rises by one per bolt hit. The block dies when it equals
    /// DeathNumber, so a block with DeathNumber 5 survives 3 hits and dies on the 4th. It is never
    /// reset in this class.
    /// </summary>
    private float Damage = 1f;

    public TextMesh blockhit;
    public SpriteRenderer sprite;
    /// <summary>
    /// Bounds for the BlockDamage roll in Start.
    /// </summary>
    private float Deathmin = 2f;
    private float Deathmax = 9f;
    public Transform SpawnPointRotation;
    public GameManager _gameController;
    public PlayerController _playerController;
    Block _block;

    float Blockhitinfo;
    /// <summary>
    /// Hit threshold compared with Damage for exact equality, so it must be a whole number of at
    /// least 2 for the block to reach death.
    /// </summary>
    public float DeathNumber;
    /// <summary>
    /// Amount added to DeathNumber each time Update handles a dead block.
    /// </summary>
    float BlockDamage;
    public int scorevalue;

    public GameObject BlockLivestext;
    public float BlockLivesTextTime;
    public bool DeadBlock;
    public Collider2D _Collider;
    public GameObject BlockExplosion;
    public SpriteRenderer _sprite;

    public CameraShake _CameraShake;

    /// <summary>
    /// Set in Start from the active scene name. The Hard table in BlockFall applies only while all
    /// three are false.
    /// </summary>
    public bool GwapLevel1;
    public bool GwapLevel2;
    public bool GwapLevel3;


    void Awake()
    {
        _block = GetComponent<Block>();
    }
    // Start is called before the first frame update
    void Start()
    {
        
        _block.enabled = false;
        _Collider.enabled = true;
        _block.enabled = true;
        
        // The stored Deathnumber preference is overwritten with the current field before being
        // read back, so DeathNumber keeps its serialized value and the preference mirrors it.
        PlayerPrefs.GetFloat("Deathnumber", DeathNumber);
        PlayerPrefs.SetFloat("Deathnumber", DeathNumber);
        DeathNumber = PlayerPrefs.GetFloat("Deathnumber", DeathNumber);


        Debug.Log("resetting block script");
        gameObject.SetActive(true);
        // GameObject.Find needs objects named exactly GameController and Player. If either is
        // absent, GetComponent is called on null and Start throws, leaving the references Update
        // reads unset.
        _gameController = GameObject.Find("GameController").GetComponent<GameManager>();

        _playerController = GameObject.Find("Player").GetComponent<PlayerController>();


        freezeRotation = true;
        rb = GetComponent<Rigidbody2D>();
        GetComponent<Rigidbody2D>().velocity = transform.up * 0f;
        DeadBlock = false;

        // Random.Range with float bounds returns a float from 2 to 9, and the cast truncates it.
        // BlockDamage is therefore a whole number, normally 2 through 8.
        BlockDamage = (int)Random.Range(Deathmin, Deathmax);
        

        
        Debug.Log(" gravity scale increase");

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

    // Update is called once per frame
    void Update()
    {
        // Only Block-tagged objects have their rotation zeroed and their death handled. Zeroing
        // rotation keeps transform.up at world up, which BlockFall relies on for a straight
        // vertical velocity.
        if (gameObject.tag == ("Block"))
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);

            // DamageTaken sets DeadBlock on the killing hit. Here the threshold rises by
            // BlockDamage, the flag is cleared so the death counts once, the object is
            // deactivated, and the manager's destroyed count goes up. Damage is not reset, so if
            // the object is enabled again with DeathNumber 4 raised to 7, it dies after three more
            // hits.
            if (DeadBlock)
            {
                DeathNumber = DeathNumber + BlockDamage;
                DeadBlock = false;
                gameObject.SetActive(false);
                _gameController.BlocksDestroyed = _gameController.BlocksDestroyed + 1;
                Debug.Log("resetting death number");
            }
        }

        // SetActive(false) above does not end this method, so BlockFall and the checks below still
        // run this frame.
        BlockFall();

       

        // While the manager flags NewLife the collider is off, so the block cannot hit the player.
        // Otherwise the collider is switched back on every frame.
        if (_gameController.NewLife)
        {
            _Collider.enabled = false;
        }

        if (_gameController.NewLife == false)
        {
            _Collider.enabled = true;
        }
        

        // Pressing space makes speed more negative by 0.005. This happens after BlockFall has
        // already applied this frame's velocity.
        if (Input.GetKeyDown("space"))
        {
            GravityScaleIncrease();
            print("space key was pressed");
        }

        // The remaining-hits text is shown only while the player's gun is on. PowerUp-tagged
        // objects return early and their text is left as it is.
        if (_playerController.GunOn == false)
        {
            if (gameObject.tag == ("PowerUp"))
            {
                return;
            }
            else
            {
                BlockLivestext.SetActive(false);
            }
        }

        else if (_playerController.GunOn == true)
        {
            BlockLivestext.SetActive(true);
        }

       


    }


    /// <summary>
    /// Chooses a speed from the active scene, then sets velocity to transform.up * speed /
    /// FallTime. Negative speeds move the block down. With speed -0.04 and FallTime 2, the velocity
    /// is (0, -0.02). FallTime must be nonzero.
    /// </summary>
    public void BlockFall()
    {
        // Mini-game scenes use a fixed speed regardless of difficulty level.
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap1"))
        {
            speed = -.08f;
            Debug.Log("MiniGwap1 blovk level is active");
        }
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap2"))
        {
            speed = -.04f;
            Debug.Log("MiniGwap1 blovk level is active");
        }
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MiniGwap3"))
        {
            speed = -.055f;
            Debug.Log("MiniGwap3 blovk level is active");
        }

        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Easy"))
        {
          
            

            // The else-if chain takes the first bound that DifficultyLevel does not exceed. Level
            // 4 gets the <= 5 speed of -0.045, and level 7 gets the <= 8 speed of -0.035. Above 20
            // no branch matches, and speed keeps its previous value.
            if (_gameController.DifficultyLevel <= 1)
            {
                speed = -.02f;
                Debug.Log("Easy Level 1");
            }

            else if (_gameController.DifficultyLevel <= 2)
            {
                speed = -.03f;
                Debug.Log("Easy Level 2");
            }
            else if (_gameController.DifficultyLevel <= 3)
            {
                speed = -.04f;
                Debug.Log("Easy Level 3");
            }
            else if (_gameController.DifficultyLevel <= 5)
            {
                speed = -.045f;
                Debug.Log("Easy Level <= 5");
            }
            else if (_gameController.DifficultyLevel <= 6)
            {
                speed = -.045f;
                Debug.Log("Easy Level 6");
            }
            else if (_gameController.DifficultyLevel <= 8)
            {
                speed = -.035f;
                Debug.Log("Easy Level 7-8");
            }
            else if (_gameController.DifficultyLevel <= 9)
            {
                speed = -.032f;
                Debug.Log("Easy Level 9");
            }
            else if (_gameController.DifficultyLevel <= 10)
            {
                speed = -.03f;
                Debug.Log("Easy Level 10");
            }
            else if (_gameController.DifficultyLevel <= 11)
            {
                speed = -.04f;
                Debug.Log("Easy Level 11");
            }
            else if (_gameController.DifficultyLevel <= 12)
            {
                speed = -.038f;
                Debug.Log("Easy Level 12");
            }
            else if (_gameController.DifficultyLevel <= 13)
            {
                speed = -.045f;
                Debug.Log("Easy Level 13");
            }
            else if (_gameController.DifficultyLevel <= 14)
            {
                speed = -.055f;
                Debug.Log("Easy Level 14");
            }
            else if (_gameController.DifficultyLevel <= 15)
            {
                speed = -.065f;
                Debug.Log("Easy Level 15");
            }
            else if (_gameController.DifficultyLevel <= 16)
            {
                speed = -.06f;
                Debug.Log("Easy Level 16");
            }
            else if (_gameController.DifficultyLevel <= 17)
            {
                speed = -.05f;
                Debug.Log("Easy Level 17");
            }
            else if (_gameController.DifficultyLevel <= 18)
            {
                speed = -.04f;
                Debug.Log("Easy Level 18");
            }
            else if (_gameController.DifficultyLevel <= 19)
            {
                speed = -.03f;
                Debug.Log("Easy Level 19");
            }
            else if (_gameController.DifficultyLevel <= 20)
            {
                speed = -.025f;
                Debug.Log("Easy Level 20");
            }

        }

        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Hard" ))
        {
            // The Hard table is fastest around level 10 at -0.078, eases down to -0.02 at level
            // 27, then climbs to -0.08 at 30. Levels above 30 leave speed unchanged.
            if (GwapLevel1 == false && GwapLevel2 == false && GwapLevel3 == false)
            {
                if (_gameController.DifficultyLevel <= 1)
                {
                    speed = -.03f;
                    Debug.Log("Hard Level 1");
                }

                else if (_gameController.DifficultyLevel <= 2)
                {
                    speed = -.045f;
                    Debug.Log("Hard Level 2");
                }
                else if (_gameController.DifficultyLevel <= 3)
                {
                    speed = -.05f;
                    Debug.Log("Hard Level 3");
                }
                else if (_gameController.DifficultyLevel <= 5)
                {
                    speed = -.055f;
                    Debug.Log("Hard Level <= 5");
                }
                else if (_gameController.DifficultyLevel <= 6)
                {
                    speed = -.059f;
                    Debug.Log("Hard Level 6");
                }
                else if (_gameController.DifficultyLevel <= 8)
                {
                    speed = -.067f;
                    Debug.Log("Hard Level 7-8");
                }
                else if (_gameController.DifficultyLevel <= 9)
                {
                    speed = -.073f;
                    Debug.Log("Hard Level 9");
                }
                else if (_gameController.DifficultyLevel <= 10)
                {
                    speed = -.078f;
                    Debug.Log("Hard Level 10");
                }
                else if (_gameController.DifficultyLevel <= 11)
                {
                    speed = -.075f;
                    Debug.Log("Hard Level 11");
                }
                else if (_gameController.DifficultyLevel <= 12)
                {
                    speed = -.068f;
                    Debug.Log("Hard Level 12");
                }
                else if (_gameController.DifficultyLevel <= 13)
                {
                    speed = -.062f;
                    Debug.Log("Hard Level 13");
                }
                else if (_gameController.DifficultyLevel <= 14)
                {
                    speed = -.055f;
                    Debug.Log("Hard Level 14");
                }
                else if (_gameController.DifficultyLevel <= 15)
                {
                    speed = -.05f;
                    Debug.Log("Hard Level 15");
                }
                else if (_gameController.DifficultyLevel <= 16)
                {
                    speed = -.06f;
                    Debug.Log("Hard Level 16");
                }
                else if (_gameController.DifficultyLevel <= 17)
                {
                    speed = -.07f;
                    Debug.Log("Hard Level 17");
                }
                else if (_gameController.DifficultyLevel <= 18)
                {
                    speed = -.075f;
                    Debug.Log("Hard Level 18");
                }
                else if (_gameController.DifficultyLevel <= 19)
                {
                    speed = -.07f;
                    Debug.Log("Hard Level 19");
                }
                else if (_gameController.DifficultyLevel <= 20)
                {
                    speed = -.06f;
                    Debug.Log("Hard Level 20");
                }
                else if (_gameController.DifficultyLevel <= 21)
                {
                    speed = -.05f;
                    Debug.Log("Hard Level 21");
                }
                else if (_gameController.DifficultyLevel <= 22)
                {
                    speed = -.045f;
                    Debug.Log("Hard Level 22");
                }
                else if (_gameController.DifficultyLevel <= 23)
                {
                    speed = -.04f;
                    Debug.Log("Hard Level 23");
                }
                else if (_gameController.DifficultyLevel <= 24)
                {
                    speed = -.035f;
                    Debug.Log("Hard Level 24");
                }
                else if (_gameController.DifficultyLevel <= 25)
                {
                    speed = -.03f;
                    Debug.Log("Hard Level 25");
                }
                else if (_gameController.DifficultyLevel <= 26)
                {
                    speed = -.025f;
                    Debug.Log("Hard Level 25");
                }
                else if (_gameController.DifficultyLevel <= 27)
                {
                    speed = -.020f;
                    Debug.Log("Hard Level 25");
                }
                else if (_gameController.DifficultyLevel <= 28)
                {
                    speed = -.04f;
                    Debug.Log("Hard Level 25");
                }
                else if (_gameController.DifficultyLevel <= 29)
                {
                    speed = -.06f;
                    Debug.Log("Hard Level 25");
                }
                else if (_gameController.DifficultyLevel <= 30)
                {
                    speed = -.08f;
                    Debug.Log("Hard Level 30");
                }


            }
        }
        // Velocity is assigned every frame, replacing whatever velocity physics produced since the
        // last frame, so gravity does not build up speed across frames.
        GetComponent<Rigidbody2D>().velocity = transform.up * speed/FallTime;
    }

    /// <summary>
    /// Adds -0.005 to speed, which BlockFall turns into a faster downward velocity. In scenes where
    /// BlockFall assigns speed, its next call replaces this change.
    /// </summary>
    public void GravityScaleIncrease()
    {
        speed += -0.005f;
        Debug.Log(" Falltime increase");
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // Only colliders tagged Bolt deal damage. Every other trigger is just logged.
        if (other.tag == ("Bolt"))
        {
            DamageTaken();
            Debug.Log("testing2");
        }

        Debug.Log("trigger touch");

    }

    private void OnCollisionEnter2D(Collision2D coll)
    {

        Debug.Log("block has stopped");
        // Both branches react only to the Player hitting a Block-tagged object. The collider is
        // switched off first so further contacts during the wait do nothing, and
        // BlockBreakerDestroy picks the 0.01 s or 0.3 s delay. This path never sets DeadBlock, so
        // no score is added and BlocksDestroyed is not incremented.
        if (_playerController.BlockBreakerDestroy == true)
        {
            if (coll.gameObject.tag == "Player" && gameObject.tag == "Block")
            {
                _Collider.enabled = false;
                StartCoroutine(FadeOut());
                Debug.Log("block faded");

            }
        }

        else if (_playerController.BlockBreakerDestroy == false)
        {

            if (coll.gameObject.tag == "Player" && gameObject.tag == "Block")
            {
                _Collider.enabled = false;
                StartCoroutine(DeathFadeOut());

            }
            
        }

    }

   /// <summary>
   /// Deactivates the block after 0.01 seconds. It is started when BlockBreakerDestroy is on.
   /// </summary>
   IEnumerator FadeOut()
    {
        yield return new WaitForSeconds(0.01f);

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Deactivates the block after 0.3 seconds. It is started when BlockBreakerDestroy is off.
    /// </summary>
    IEnumerator DeathFadeOut()
    {
        yield return new WaitForSeconds(0.3f);

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Called once per Bolt trigger. Damage starts at 1 and only grows, so the first branch runs on
    /// every call. It plays the manager's first sound effect, shows DeathNumber - Damage as the
    /// hits left and spawns a hit effect.
    /// </summary>
    public void DamageTaken()
    {
        Blockhitinfo = Blockhitinfo + 1;

        

        if (Damage >= 1)
        {
            Damage = Damage + 1;
            _gameController._SFX[0].Play();

            blockhit.text = "" + (DeathNumber - Damage);

            Particles();

            Debug.Log("Damage");
        }

        // The killing hit awards scorevalue, clears and hides the text, and leaves deactivation to
        // Update through DeadBlock. Another hit before Update runs would push Damage past
        // DeathNumber, so this branch runs only once.
        if (Damage == DeathNumber)
        {
            DeadBlock = true;
            
   
            _gameController.AddScore(scorevalue);
            blockhit.text = "";

            BlockLivestext.SetActive(false);
            Debug.Log("block off dead");
        }



    }

    /// <summary>
    /// Takes a BlockHit object from ObjectPoolManager and moves it to this block's position.
    /// </summary>
    public void Particles()
    {
        GameObject Particle = ObjectPoolManager.PullObject("BlockHit");
        Particle.transform.position = this.gameObject.transform.position;
    }
}
