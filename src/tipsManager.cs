/*
 * Cycles this object's Image through the tips sprites, moving to the next one every
 * timeTilNextImage seconds and wrapping back to the first after the last.
 */
using UnityEngine;
using UnityEngine.UI;

public class tipsManager : MonoBehaviour {

    public Sprite[] tips;
    private float timeTilNextTip;
    public Image tipComponent;
    private int i;
    public float timeTilNextImage;
    public Animator FadeAnimation;


	// Use this for initialization
	void Start ()
    {
        timeTilNextTip = timeTilNextImage;
        i = 0;

        tipComponent = GetComponent<Image>(); 
        // The tips array needs at least one sprite for this first lookup.
        tipComponent.sprite = tips[i];

        FadeAnimation = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        timeTilNextTip -= Time.deltaTime;

        if (timeTilNextTip <= 0)
        {
            i++;

            // With three sprites, i steps through 0, 1 and 2, then returns to 0.
            if (i >= tips.Length)
            {
                i = 0;
            }

            showNextTip();

            timeTilNextTip = timeTilNextImage;
        }
	}

    void showNextTip()
    {
        tipComponent.sprite = tips[i];

        // Update calls this before resetting the timer, so this check sees a value at or below
        // zero and Idle plays.
        if(timeTilNextTip <= 0.5)
        {
            FadeAnimation.Play("Idle");
        }
    }

    void FadeIn()
    {
        tipComponent.CrossFadeAlpha(1f, 0f, false);
    }
    void FadeOut()
    {
        tipComponent.CrossFadeAlpha(0f, 1f, false);
    }
}
