/*
 * Power-up pickup that, when it touches the player, hides itself, adds a difficulty-based score
 * through the GameManager and calls BigMeActivated on the PlayerController. Start finds both by
 * tag and keeps them in fields that both handlers use afterwards. A trigger pickup scores by
 * five-level bands, 5 to 30. A collision pickup first calls BigMehitinfoScreen on the GameManager
 * and then scores 30, 50 or 80. Touching a "Block" object hides the pickup, and on the trigger
 * path an "UltimateCurrency" object it passes through is deactivated instead of this one.
 */
using UnityEngine;

public class PowerUpBigMe : MonoBehaviour
{
    public GameObject PickupExplosion;
    public int scorevalue;
    PlayerController playerController;
    GameManager gameController;
    Rigidbody rb;

    void Start()
    {
        rb = GetComponent<Rigidbody>();

        // A failed lookup only logs and leaves the field null. Both handlers then use that field
        // without checking it.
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
        
        // Trigger path: scorevalue is set to the band's bonus, so each trigger pickup at
        // difficulty 3 gives 5.
        if (other.tag == "Player")
        {
            // Deactivation does not stop this handler, so scoring and BigMeActivated still run
            // below.
            gameObject.SetActive(false);
            gameObject.SetActive(false);

            // Bands run up to 30; above 30 none is set and the current scorevalue is awarded
            // unchanged.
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

            // Example: level 16 fails the first three tests and stops at the "<= 20" band, so 20
            // is added.
            gameController.AddScore(scorevalue);



            playerController.BigMeActivated();


            Debug.Log("MiniMiPowerUp Activated");

        }

        if (other.tag == "Block")
        {
            gameObject.SetActive(false);

            Debug.Log("power up hit block - turned off");
        }


        if (other.tag == "UltimateCurrency")
        {
            // Only the other object is hidden, and this pickup remains active.
            other.gameObject.SetActive(false);

            Debug.Log("power up hit ultiate gwap");
        }
    }

    /// <summary>
    /// Collision path uses fixed values, not the bands used by the trigger path.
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
            // Unlike the trigger path, a collision pickup first calls BigMehitinfoScreen, before
            // it hides itself and scores.
            gameController.BigMehitinfoScreen();
            gameObject.SetActive(false);


            // Below 5, from 5 to 15, and above 15 together cover every level with no overlap, so
            // exactly one value is set. Level 15 gives 50 and level 16 gives 80.
            if (gameController.DifficultyLevel < 5)
            {
                scorevalue = 30;
                Debug.Log("score is 30 level under 5");
            }
            if (gameController.DifficultyLevel >= 5 && gameController.DifficultyLevel <= 15)
            {
                scorevalue = 50;
                Debug.Log("score is 50 level = 7");
            }
            if (gameController.DifficultyLevel > 15)
            {
                scorevalue = 80;
                Debug.Log("score is 80 level over 15");
            }


            gameController.AddScore(scorevalue);

            playerController.BigMeActivated();
            
            Debug.Log("MiniMiPowerUp Activated");
        }
        
    }
}
