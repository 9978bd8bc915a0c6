using UnityEngine;

public class movingBall : MonoBehaviour
{

    public static bool moveLeft;
    public static bool moveRight;
    public static int direction;//1 moves left, 2 moves right, 0 before the first tap
    public static float spinRate = 300f;//Degrees a second, read by spinngPlayer
    public float speed = 10f;
    public float secondsToAdd = 5f;//Seconds a time token adds to the countdown

    void Start()
    {
        // Statics outlive a scene reload, so the ball waits for the first tap again.
        direction = 0;
        moveLeft = false;
        moveRight = false;
    }

    void Update()
    {
        // The first tap sets the ball going left, each later one reverses it.
        if (Input.GetMouseButtonDown(0))
        {
            direction = direction == 1 ? 2 : 1;
        }
        moveLeft = direction == 1;
        moveRight = direction == 2;

        if (moveLeft)
        {
            transform.Translate(-speed * Time.deltaTime, 0, 0);
        }
        else if (moveRight)
        {
            transform.Translate(speed * Time.deltaTime, 0, 0);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        //Pick up time tokens
        if (other.tag == "Time Token")
        {
            countDownText.timeLeft += secondsToAdd;
            TinyText.isCoinPickedUp = true;
            Destroy(other.gameObject);
        }
    }
}
