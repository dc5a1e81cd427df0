/*
 * Keeps the first instance alive across scene loads and destroys later copies, so Instance refers
 * to one surviving object.
 */
using UnityEngine;

public class Donotdestroy : MonoBehaviour
{
    public static Donotdestroy Instance;
    private void Awake()
    {
        if(Instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            Instance = this;
        }else
        {
            if(Instance != this)
            {
                Destroy(this.gameObject);
            }
            
        }
    }
}
