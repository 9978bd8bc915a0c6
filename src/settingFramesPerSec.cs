using UnityEngine;

public class settingFramesPerSec : MonoBehaviour {
	// Use this for initialization
	void Start () {

        // Asks for up to 600 fps.
        Application.targetFrameRate = 600;

    }

    // Update is called once per frame
    void Update () {
		
	}
}
