/*
 * Invisible score line that acts once difficulty has reached the GameManager's
 * ScoreMultiplierLevel. When the player enters, it adds scorevalue, turns the multiplier on and
 * becomes visible. When the player leaves, the multiplier is turned off and the object
 * deactivates, so each line serves one pass.
 */
using UnityEngine;

public class ScoreMultplierline : MonoBehaviour
{
    public int scorevalue;
    PlayerController playerController;
    GameManager gameController;
    public Renderer rend;

    void Start()
    {
        // Stays hidden until a qualifying entry. Trigger callbacks still arrive while the renderer
        // is off.
        rend = GetComponent<Renderer>();
        rend.enabled = false;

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
            // Below the level the entry only logs, but the exit handler still turns the multiplier
            // off and removes the line.
            if (gameController.DifficultyLevel >= gameController.ScoreMultiplierLevel)
            {
                
       
                gameController.AddScore(scorevalue);
                gameController.ScoreMultplierOn();
                rend.enabled = true;
            }
            
            Debug.Log("ScoreMultplierOn");

        }
    }

    void OnTriggerExit2D(Collider2D other)
    {

        if (other.tag == "Player")
        {

            // Runs on every player exit, whether or not the entry turned the multiplier on.
            gameController.ScoreMultplierOff();
            gameObject.SetActive(false);
            rend.enabled = false;
            Debug.Log("No Score Multiplier");
        }
    }
}
