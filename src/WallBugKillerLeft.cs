/*
 * While the player stays in this trigger, movingBall's static state is forced to move right with
 * direction 2.
 */
using UnityEngine;

public class WallBugKillerLeft : MonoBehaviour {

    void OnTriggerStay(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            movingBall.direction = 2;
            movingBall.moveLeft = false;
            movingBall.moveRight = true;
        }
    }
}
