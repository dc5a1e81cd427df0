/*
 * Keeps the first instance's object across scene loads and destroys later copies; the log line
 * still runs for every instance.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour
{
    GameObject otherSound;
    AudioSource Music;
    private static DontDestroy playerInstance;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        if (playerInstance == null)
        {
            playerInstance = this;
            
        }
        else
        {
            DestroyObject(gameObject);
        }
        
        Debug.Log("music is on");
    }
}
