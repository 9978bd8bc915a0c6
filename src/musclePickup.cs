/*
 * When the Player touches it, sets the shared pickup flag and removes itself.
 */
using UnityEngine;

public class musclePickup : MonoBehaviour
{

    public static bool isMusclePickedUp;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            isMusclePickedUp = true;
            Destroy(gameObject);
        }
    }
}
