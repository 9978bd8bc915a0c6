/*
 * Gives the player the muscle power-up: once musclePickup's flag is set, the player stays
 * invincible for invincibleTime seconds, and a Block it touches meanwhile is destroyed for a bonus
 * added to the score and to tinyScore.
 */
using UnityEngine;

public class killBlocks : MonoBehaviour
{

    public static bool isInvince;
    public float invincibleTime = 5f;//Seconds the power-up lasts
    public float bonus = 50f;//Score for each block smashed
    float timeLeft;

    void Start()
    {
        isInvince = false;
        musclePickup.isMusclePickedUp = false;
    }

    void Update()
    {
        // Checking isInvince keeps the still-set pickup flag from restarting the timer every
        // frame.
        if (musclePickup.isMusclePickedUp && !isInvince)
        {
            isInvince = true;
            timeLeft = invincibleTime;
        }
        if (isInvince)
        {
            timeLeft -= Time.deltaTime;
            if (timeLeft <= 0f)
            {
                isInvince = false;
                musclePickup.isMusclePickedUp = false;
            }
        }
        // Blocks can't kill the ball while it is invincible.
        playerDeath.killPlayer = !isInvince;
    }

    void OnTriggerEnter(Collider other)
    {
        if (isInvince && other.tag == "Block")
        {
            Destroy(other.gameObject);
            ScoreCounter.scoreCounter += bonus;
            tinyScore.scoreToAdd += bonus;
            tinyScore.isBlockedKilled = true;
        }
    }
}
