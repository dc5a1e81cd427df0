/*
 * Drains a radial timer image over the duration of one power-up. Each frame, ImageShow reads the
 * duration from the PlayerController field that matches this object's tag and lowers
 * TimerBG.fillAmount. OnDisable refills the image so the next activation starts full.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PowerUpTimer : MonoBehaviour
{
    public Image TimerBG;
    public GameObject PowerUp;
    public PlayerController playerController;
    public PowerUpTimer powerupTimer;
    public Image cooldown;

    public float waitTime;
    // Start is called before the first frame update
    void Start()
    {
        playerController = GameObject.Find("Player").GetComponent<PlayerController>();

      
    }

    // Update is called once per frame
    void Update()
    {
        ImageShow();
    }

    public void ImageShow()
    {

        if(gameObject.tag == "MiniMe")
        {
            // If the tag matches none of the four checks, waitTime keeps its inspector value.
            waitTime = playerController.MiniMeSec;
            Debug.Log("waittime = minimesec");
        }
        if (gameObject.tag == "BigMe")
        {
            waitTime = playerController.BigMeSec;
            Debug.Log("waittime = BigMe");
        }
        if (gameObject.tag == "GunOn")
        {
            waitTime = playerController.GunOnSec;
            Debug.Log("waittime = GunOn");
        }
        if (gameObject.tag == "BlockBreakerDestroy")
        {
            waitTime = playerController.BlockBreackerSec;
            Debug.Log("waittime = BlockBreakerDestroy");
        }

        // The fill drops by deltaTime / waitTime each frame, so it empties in waitTime seconds: at
        // 5 s and 60 fps each frame removes about 0.0033. Image clamps fillAmount to 0..1, and a
        // waitTime of 0 makes an infinite float step that clamps to 0.
        TimerBG.fillAmount -= 1 / waitTime * Time.deltaTime;

       
        StartCoroutine(HideImage());
        
    }

    public void OnDisable()
    {
        
        TimerBG.fillAmount = 1;
    }

    IEnumerator HideImage()
    {
       
        
            // Only waits waitTime seconds and then ends. It changes no state.
            yield return new WaitForSeconds(waitTime);
        


    }
}
