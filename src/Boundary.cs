/*
 * Deactivates any object entering this trigger, and any object leaving it unless it is tagged
 * Block or PowerUp.
 */
using UnityEngine;

public class Boundary : MonoBehaviour
{
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Block" || other.tag == "PowerUp")
        {
            return;
        }


        other.gameObject.SetActive(false);
        Debug.Log("Deactivate");
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        other.gameObject.SetActive(false);
        Debug.Log("Deactivate");
    }
}
