/*
 * Adds to a static score each frame while the player is alive and moving left or right, at a rate
 * that does not depend on the frame rate. It shows the rounded score on the Text component of the
 * same object, and raises the rate while the muscle pickup is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreCounter : MonoBehaviour {

   
	private string totalScore;
    public static string scoreText;
    public static float scoreCounter = 0;
    public float howMuchToAdd = 0.3f;
    string theWordScore = "Score: ";
    public static bool unpaused;
    

    void Start () {
        // The static value would otherwise carry over into a reloaded scene.
        scoreCounter = 0f;

	}
    void Update () {

        if (!playerDeath.isPlayerDead)
        {


            if (!movingBall.moveLeft && !movingBall.moveRight) // Only Add Score if player makes movement
            {

            }
            else
            {
                // howMuchToAdd is per 1/60 s, so 0.3 adds 18 a second at any frame rate.
                scoreCounter += howMuchToAdd * 60f * Time.deltaTime;

            }


            totalScore = theWordScore + scoreCounter.ToString("F0");
            gameObject.GetComponent<Text>().text = totalScore;


                // The rate is changed after this frame's addition, so a boost starts or ends on
                // the next frame.
                if (musclePickup.isMusclePickedUp)//Boost score
                {
                    howMuchToAdd = 1f;
                }
                else
                {
                    howMuchToAdd = 0.3f;
                }
            

        }
	}

  

}
