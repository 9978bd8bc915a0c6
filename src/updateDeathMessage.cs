/*
 * Writes a death message each frame from two static flags, which are both cleared when this
 * component starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class updateDeathMessage : MonoBehaviour {

    public Text deathMessage;
    public static bool diedByBlock = false;
    public static bool diedByTime;

	// Use this for initialization
	void Start ()
    {
        diedByTime = false;
        diedByBlock = false;
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(diedByBlock == true)
        {
            deathMessage.text = "You Died";
        }
        // This check runs second, so when both flags are set the time-out message wins.
        if(diedByTime == true)
        {
            deathMessage.text = "You ran out of time";
        }
	}
}
