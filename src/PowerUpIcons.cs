/*
 * Every frame, shows or hides four power-up icons to match the PlayerController's MiniMe, BigMe,
 * GunOn and BlockBreakerDestroy flags, held at indices 0 to 3 of PowerUpIcon.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerUpIcons : MonoBehaviour
{
    public PlayerController _PlayerController;
    public GameObject[] PowerUpIcon;

    // Start is called before the first frame update
    void Start()
    {
        // Finds the player by its object name "Player", not by tag. Update needs this lookup to
        // have succeeded.
        _PlayerController = GameObject.Find("Player").GetComponent<PlayerController>();
    }




    // Update is called once per frame
    void Update()
    {
        

        // PowerUpIcon needs at least four entries. For each flag, exactly one of the two checks
        // applies, so every icon matches that frame's value.
        if (_PlayerController.MiniMe == true)
        {
            PowerUpIcon[0].SetActive(true);

        }

        if (_PlayerController.MiniMe == false)
        {
            PowerUpIcon[0].SetActive(false);

        }


        if (_PlayerController.BigMe == true)
        {
            PowerUpIcon[1].SetActive(true);

        }
        if (_PlayerController.BigMe == false)
        {

            PowerUpIcon[1].SetActive(false);
        }




        if (_PlayerController.GunOn == true)
        {
            PowerUpIcon[2].SetActive(true);

        }
        if (_PlayerController.GunOn == false)
        {

            PowerUpIcon[2].SetActive(false);
        }





        if (_PlayerController.BlockBreakerDestroy == true)
        {
            PowerUpIcon[3].SetActive(true);
        }
        if (_PlayerController.BlockBreakerDestroy == false)
        {
            PowerUpIcon[3].SetActive(false);
        }





    }
}
