/*
 * Shows a Heyzap interstitial when one is loaded, then returns to the Main Menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Heyzap;

public class BackScrpt : MonoBehaviour {
    public void backBtn()
    {
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
        }
        SceneManager.LoadScene("Main Menu");

    }
}
