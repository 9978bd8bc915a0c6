/*
 * Fades a splash image in, then loads the scene named by loadlevel once four seconds have passed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class SplashFade : MonoBehaviour
{
    public Image splashImage;
    public string loadlevel;
    IEnumerator Start()
    {
        FadeIn();
        // The two waits add up to four seconds, and the 1.5-second fade-in finishes within the
        // first.
        yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene(loadlevel);
    }
    void FadeIn()
    {
        splashImage.CrossFadeAlpha(1f, 1.5f, false);
    }
    void FadeOut()
    {
        splashImage.CrossFadeAlpha(0f, 2.5f, false);
    }
}
