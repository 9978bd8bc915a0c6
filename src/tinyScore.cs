using UnityEngine;
using UnityEngine.UI;
public class tinyScore : MonoBehaviour {
    public Text tinyScoreText;
    public Text tinySecsMuscle;
    public static float scoreToAdd;
    float timeCount;
    public Animator animation;
    public Animator secsAnim;
    public static bool isBlockedKilled;
    /// <summary>
    /// Starts at 1 and goes above 1 after the first play in an invincibility spell.
    /// </summary>
    float playingAnim;//Checks if animation has played
    
    


    // Use this for initialization
    void Start () {
        tinyScoreText.enabled = false;
        tinySecsMuscle.enabled = false;
        scoreToAdd = 0f;
        timeCount = 3.5f;
        isBlockedKilled = false;
        playingAnim = 1f;
       


	}
	
	// Update is called once per frame
	void Update () {
        
        if (killBlocks.isInvince)
        {
            tinyScoreText.enabled = true;
            tinySecsMuscle.enabled = true;
            
            // Plays the seconds animation only once per invincibility spell; resetting to 1
            // afterwards rearms it.
            if(playingAnim<=1f)//Check if animation has pplayed
            {
                secsAnim.Play("TinyMuscleSecsAnim");//PLAY anim because the first block killed doesnt play the animation as it is too fast(by the time the animation is read it has already past)
                
                playingAnim++;

            }

            // isBlockedKilled is a one-shot flag set elsewhere; clearing it makes each kill play
            // the score animation once.
            if(isBlockedKilled)
            {
                animation.Play("TInyScoreAnim");

                isBlockedKilled = false;
            }

           
            

        }

        if(!killBlocks.isInvince)
        {
            playingAnim = 1f;

            // After invincibility ends, the seconds label hides after 1 s (3.5 to 2.5), the score
            // label after 3.5 s, and then the bonus total resets.
            timeCount -= Time.deltaTime;
            if(timeCount<=2.5f)
            {
                tinySecsMuscle.enabled = false;
            }
            if(timeCount<=0f)
            {
                tinyScoreText.enabled = false;
                scoreToAdd = 0f;
                timeCount = 3.5f;

            }

        }

        tinyScoreText.text = "+" + scoreToAdd.ToString("F0");

    }
   

}
