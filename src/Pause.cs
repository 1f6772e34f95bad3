/*
 * On click, shows a Heyzap interstitial if one is ready, freezes time and audio, and opens the
 * pause menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Heyzap;

public class Pause : MonoBehaviour
{
    public GameObject pausemenu;
    private static string outputMessage = string.Empty;
    public static string OutputMessage
    {
        set { outputMessage = value; }
    }
    float deltaTime = 0.0f;

    // Use this for initialization
    void Start()
    {
        HZInterstitialAd.Fetch();
        AudioListener.pause = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Moves a tenth of the way toward each frame's time: starting from 0, a 0.02 s frame gives
        // 0.002.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    public void OnMouseDown()
    {
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
        }
        Time.timeScale = 0;
        AudioListener.pause = true;
        pausemenu.SetActive(true);
    }
}
