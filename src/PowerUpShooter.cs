/*
 * Gun power-up pickup that, when it touches the player, hides itself, adds a difficulty-based
 * score through the GameManager and calls ShootMeActivated on the PlayerController. Start resolves
 * both references by tag, and both handlers depend on them. The trigger path uses five-level bands
 * worth 5 to 30. The collision path first calls GunMehitinfoScreen on the GameManager, then scores
 * 30, 50 or 80. A "Block" contact hides the pickup, and on the trigger path an "UltimateCurrency"
 * object it overlaps is deactivated instead.
 */
using UnityEngine;

public class PowerUpShooter : MonoBehaviour
{
    public GameObject PickupExplosion;
    public int scorevalue;
    PlayerController playerController;
    GameManager gameController;
    Rigidbody rb;

    void Start()
    {
        rb = GetComponent<Rigidbody>();

        // If a lookup fails, the field stays null and only a log line records it. The handlers use
        // the fields without checks.
        GameObject PlayerControllerObject = GameObject.FindWithTag("Player");
        if (PlayerControllerObject != null)
        {
            playerController = PlayerControllerObject.GetComponent<PlayerController>();
        }
        if (playerController == null)
        {
            Debug.Log("Cannot find 'player Controller' script");
        }

        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent<GameManager>();
        }
        if (gameController == null)
        {
            Debug.Log("Cannot find 'Game Controller' script");
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
       
        if (other.tag == "Player")
        {
            // Turning the object off does not stop this call, so the score and ShootMeActivated
            // below still run.
            gameObject.SetActive(false);

            // Each band sets its bonus as scorevalue, e.g. at level 12 every pickup gives 15.
            if (gameController.DifficultyLevel <= 5)
            {
                scorevalue = 5;
                Debug.Log("score is 30 level under 5");
            }
            else if (gameController.DifficultyLevel <= 10)
            {
                scorevalue = 10;
                Debug.Log("score is 50 level = 7");
            }
            else if (gameController.DifficultyLevel <= 15)
            {
                scorevalue = 15;
                Debug.Log("score is 80 level over 15");
            }
            else if (gameController.DifficultyLevel <= 20)
            {
                scorevalue = 20;
                Debug.Log("score is 80 level over 15");
            }
            else if (gameController.DifficultyLevel <= 25)
            {
                scorevalue = 25;
                Debug.Log("score is 80 level over 15");
            }
            else if (gameController.DifficultyLevel <= 30)
            {
                scorevalue = 30;
                Debug.Log("score is 80 level over 15");
            }

            // Above level 30 no band assigns, so the value added is the one scorevalue already
            // held, from the inspector or an earlier pickup of this object.
            gameController.AddScore(scorevalue);



            playerController.ShootMeActivated();


            Debug.Log("shootmepowerup Activated");

        }

        if (other.tag == "Block")
        {
            gameObject.SetActive(false);

            Debug.Log("power up hit block - turned off");
        }


        if (other.tag == "UltimateCurrency")
        {
            // Only the other object is turned off here.
            other.gameObject.SetActive(false);

            Debug.Log("power up hit ultiate gwap");
        }
    }

    /// <summary>
    /// Collision path shows the gun info screen and uses fixed scores rather than the bands.
    /// </summary>
    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Block")
        {
            gameObject.SetActive(false);

            Debug.Log("Hit Block gone");
        }

        if (coll.gameObject.tag == "Player")
        {
            // Only the collision path calls GunMehitinfoScreen, and it does so before hiding and
            // scoring.
            gameController.GunMehitinfoScreen();

            gameObject.SetActive(false);

            // The ranges split every level into exactly one case: 4 gives 30, 15 gives 50, 16
            // gives 80.
            if (gameController.DifficultyLevel < 5)
            {
                scorevalue = 30;
                Debug.Log("score is 30 level under 5");
            }
            if (gameController.DifficultyLevel >= 5 && gameController.DifficultyLevel <= 15)
            {
                scorevalue = 50;
                Debug.Log("score is 50 level = 7" );
            }
            if (gameController.DifficultyLevel > 15)
            {
                scorevalue = 80;
                Debug.Log("score is 80 level over 15");
            }


            gameController.AddScore(scorevalue);

            playerController.ShootMeActivated();
            Debug.Log("shootmepowerup Activated");
        }
        
    }

   
}
