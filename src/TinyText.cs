using UnityEngine;
using UnityEngine.UI;

public class TinyText : MonoBehaviour {

    public Text tinySecs;
    public static bool isCoinPickedUp;
    private float countDown;
    private Animator animation;
    private float playingAnim;

	// Use this for initialization
	void Start ()
    {
        tinySecs.enabled = false;
        isCoinPickedUp = false;
        countDown = 2;
        playingAnim = 1;
        animation = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
    {
		// isCoinPickedUp is static, so any script can start the notice; it shows for countDown
		// seconds, two by default.
		if(isCoinPickedUp == true)
        {
            tinySecs.enabled = true;

            // playingAnim gates the animation so Play runs once per pickup, not every frame; it is
            // reset to 1 when the countdown ends.
            if (playingAnim <= 1)
            {
                animation.Play("TinySecsAnimation");
                playingAnim++;
            }
        }
        if (isCoinPickedUp == true)
        {
            countDown -= Time.deltaTime;

            // On expiry the flag, text, timer and gate are all reset so the next pickup replays
            // the notice.
            if (countDown <= 0)
            {
                isCoinPickedUp = false;
                tinySecs.enabled = false;
                countDown = 2;
                playingAnim = 1;
            }
        }
	}
}
