using UnityEngine;

public class spinngPlayer : MonoBehaviour {

    public GameObject player;
    public static float spinSpeed;

    // Use this for initialization
    void Start () {
        spinSpeed = movingBall.spinRate;

    }

    // Update is called once per frame
    void Update () {

        if (movingBall.moveRight)
        {
            // Right spins negatively about Y and left positively; deltaTime makes spinSpeed
            // degrees per second.
            transform.Rotate(0, -spinSpeed * Time.deltaTime, 0);

        }
        else if(movingBall.moveLeft)
        {
            transform.Rotate(0, spinSpeed * Time.deltaTime, 0);

        }

       
            // The speed is set after rotating, so a change applies from the next frame.
            if (musclePickup.isMusclePickedUp)//When powerup is active
            {
                spinSpeed = 1000f;//Just spin because ball is invincible
            }
            else
            {
                spinSpeed = movingBall.spinRate;//Else use the spin rate set in the movingBall script
            }

    }
}
