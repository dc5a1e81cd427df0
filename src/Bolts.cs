using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bolts : MonoBehaviour
{
    public float speed;
    public GameManager _gameController;
    public PlayerController _playercontroller;
    public int scorevalue;
    public float Bolttime;
    public Collider2D BoltCollider;

    // Start is called before the first frame update
    void Start()
    {
        _gameController = FindObjectOfType<GameManager>();
        _playercontroller = FindObjectOfType<PlayerController>();
        Debug.Log("bolt go");
        StartCoroutine(BoltOff());
    }

    // Update is called once per frame
    void Update()
    {
        // Velocity is reapplied every frame, so the bolt keeps flying along its current facing at
        // a fixed speed whatever slows or turns it.
        GetComponent<Rigidbody2D>().velocity = transform.up * speed;

        // The collider is on only while the player's gun is on, so a pooled bolt fired again by a
        // later gun power-up hits blocks.
        BoltCollider.enabled = _playercontroller.GunOn;

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "UltimateCurrency")
        {
            gameObject.SetActive(false);
            Debug.Log("Bolt hit locket");
        }
        if (other.tag == "LocketCurrency")
        {
            gameObject.SetActive(false);

            Debug.Log("Bolt hit locket");
        }
        if (other.tag == "PowerUp")
        {
            gameObject.SetActive(false);

            Debug.Log("Bolt PowerUp");
        }
        // Only a block hit scores and shakes the camera; every other listed tag just removes the
        // bolt.
        if (other.tag == "Block")
        {
            EZCameraShake.CameraShaker.Instance.ShakeOnce(0.8f, 1f, 0.1f, 0.1f);
            _gameController.AddScore(scorevalue);  
            gameObject.SetActive(false);
            Debug.Log("bolt hit block");
        }
    }

    /// <summary>
    /// Timer starts once in Start, so a bolt that is reactivated later does not get a new lifetime.
    /// </summary>
    IEnumerator BoltOff()
    {
        yield return new WaitForSeconds(Bolttime);
        gameObject.SetActive(false);
        Debug.Log("bolt off");
    }
}
