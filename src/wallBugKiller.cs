/*
 * While the player stays in this trigger, movingBall's static state is forced to move left with
 * direction 1.
 */
using UnityEngine;

public class wallBugKiller : MonoBehaviour
{
    void OnTriggerStay(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            movingBall.direction = 1;
            movingBall.moveRight = false;
            movingBall.moveLeft = true;
        }
    }

}
