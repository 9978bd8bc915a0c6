/*
 * Shows an ad through Unity's ad service whenever showAd is called.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour
{

    public void showAd()
    {
        Advertisement.Show();
    }
}
