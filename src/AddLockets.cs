/*
 * Handles a collectible locket: when the player touches it through a collision or a trigger, it
 * deactivates itself, places a pooled effect at its position and reports a locket and score to the
 * GameManager. Start finds the player and GameManager by tag, and both contact handlers call that
 * GameManager. The trigger path sets the score from the difficulty level first.
 */
using UnityEngine;

public class AddLockets : MonoBehaviour
{
    public int scorevalue;
    PlayerController playerController;
    private GameManager gameController; //references the Ui text to show score allocated to the game controller from Object pick up
    /// <summary>
    /// Counts every collision except Bolt hits, including Block hits, so it tells whether the
    /// player contact is the first counted collision.
    /// </summary>
    private float Locketsinfo;

    Rigidbody rb;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        GameObject Player = GameObject.FindWithTag("Player");
        if (Player != null)
        {
            playerController = Player.GetComponent<PlayerController>();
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
    void OnCollisionEnter2D(Collision2D coll)
    {
        // Bolt hits return before the counter, so they never affect the info-screen check.
        if (coll.gameObject.tag == "Bolt")
        {
            Debug.Log("bolt hit locket2");
            return;
        }
        Locketsinfo++;
        

        if (coll.gameObject.tag == "Block")
        {
            Debug.Log("Hit Block gone");
        }

        if (coll.gameObject.tag == "Player")
        {
            // The counter was already incremented above, so a value of 1 means the player is the
            // first counted contact. For example, after one Block hit it reads 2 on the player hit
            // and the screen is skipped.
            if(Locketsinfo <= 1)
            {
                gameController.LocketinfoScreen();
                Debug.Log("locket info screen");
            }
            gameObject.SetActive(false);
            // The explosion is pulled from the pool by name and moved to this locket's position.
            ObjectPoolManager.PullObject("BasicExplosion").transform.position = gameObject.transform.position;
            gameController.AddLockets();
            // Here scorevalue is its inspector value, or the band last set by the trigger handler.
            gameController.AddScore(scorevalue);
            Debug.Log("locket collected");

        }

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            gameObject.SetActive(false);
            Debug.Log("bolt hit locket2");

            // Difficulty bands set scorevalue, e.g. 10 at level 7. Above 30 none is set.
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
            // Ultimate lockets use their own effect and counter and return early, so the basic
            // explosion and AddLockets are skipped. They still add the same score.
            if (gameObject.tag == "UltimateCurrency")
            {
                ObjectPoolManager.PullObject("UltimateLocketHit").transform.position = gameObject.transform.position;
                gameController.UltimateAddLockets();
                gameController.AddScore(scorevalue);
                return;
            }
            ObjectPoolManager.PullObject("BasicExplosion").transform.position = gameObject.transform.position;
            gameController.AddLockets();
            gameController.AddScore(scorevalue);
            Debug.Log("Gwap collected");
        }

        // PowerUp and Block contacts only deactivate the locket and add no score.
        if (other.tag == "PowerUp")
        {
            gameObject.SetActive(false);
        }

        if (other.tag == "Block")
        {
            gameObject.SetActive(false);
            Debug.Log("power up hit block - turned off");
        }
    }
}
